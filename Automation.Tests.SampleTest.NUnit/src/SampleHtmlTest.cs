/*
 * Drives a browser against a local HTML test page through a screen object built over the active
 * browser's element finder, typing into a text field, clicking OK and checking that a div then
 * shows the typed text. NUnit runs setup and cleanup around each test and a single shutdown after
 * the whole fixture.
 */
using System;
using NUnit.Framework;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.ObjectModel;
using AutomationExample.ScreenObjects;

namespace Automation.Tests.SampleTest.NUnit
{
    [TestFixture]
    public class SampleHtmlTest : BaseTest
    {
        [SetUp]
        public void MyTestInitialize()
        {
            // Passes a console writer as the callback, so framework messages go to standard
            // output.
            Initialize(false, new TestContextWriteLine(Console.Out.WriteLine));
        }

        [TearDown]
        public void MyTestCleanUp()
        {                               
            CleanUp();
        }

        [OneTimeTearDown]
        public void FixtureCleanup()
        {
            // Runs once after every test in the fixture, unlike CleanUp, which runs after each
            // test.
            ShutDown();
        }


        [Test]
        public void SampleWebAiiTest()
        {
            Manager.LaunchNewBrowser(BrowserType.InternetExplorer);
            ActiveBrowser.NavigateTo("http://localhost/HTMLTestpage.htm");

            // The screen resolves its elements through the active browser's Find.
            var screen = new HtmlMainScreen(ActiveBrowser.Find);

            screen.TextField1.Text = "Automation Test";

            screen.OkButton.Click();

            // Asserts the exact string typed above, so both literals must change together;
            // InnerText must match it exactly, including case and spacing.
            Assert.AreEqual("Automation Test", screen.Div1.InnerText, "Elements are not equal");
        }

        [Test]
        public void ScreenFindsElementsAgainAfterPageReload()
        {
            Manager.LaunchNewBrowser(BrowserType.InternetExplorer);
            ActiveBrowser.NavigateTo("http://localhost/HTMLTestpage.htm");
            var screen = new HtmlMainScreen(ActiveBrowser.Find);
            screen.TextField1.Text = "Before";

            // The same screen object is reused after reloading, so the test passes only if its
            // lookups resolve against the reloaded page.
            ActiveBrowser.NavigateTo("http://localhost/HTMLTestpage.htm");
            screen.TextField1.Text = "After";
            screen.OkButton.Click();

            Assert.AreEqual("After", screen.Div1.InnerText);
        }
    }
}
