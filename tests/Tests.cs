/*
 * Checks that ShowLocation hands the delegate the single message for a GPS-less image, and that
 * GetExceptionMessages stops at its depth.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using ShowPictureLocationLib;

[TestClass]
public class Tests
{
    [TestMethod]
    public void TellsWhatIsMissing()
    {
        object[] told = null;
        ShowPictureLocationHelper.ShowLocation("../../../nogps.jpg", details => told = details);
        CollectionAssert.AreEqual(new[] { "No GPS coordinates found." }, told);

        var exception = new Exception("first", new Exception("second", new Exception("third")));
        // With depth 2, the third message is cut, and each kept message ends in a newline.
        Assert.AreEqual("first" + Environment.NewLine + "second" + Environment.NewLine,
                        Log.GetExceptionMessages(exception, 2));
    }
}
