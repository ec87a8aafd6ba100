// Stand-in for the ArtOfTest.WebAii testing framework, which no registry serves: only the members
// the sample calls, handing on to Selenium WebDriver and Debian's headless Chromium.
using System;
using System.Linq;
using ArtOfTest.WebAii.Controls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.TestTemplates;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

namespace ArtOfTest.WebAii.TestTemplates
{
    public delegate void TestContextWriteLine(string text);

    public class BaseTest
    {
        public Manager Manager { get; private set; }

        public Browser ActiveBrowser
        {
            get { return Manager.ActiveBrowser; }
        }

        /// <summary>
        /// The flag is ignored in this stub, and no browser is started here; the browser only
        /// exists after LaunchNewBrowser is called.
        /// </summary>
        public void Initialize(bool unusedFlag, TestContextWriteLine writeLine)
        {
            Manager = new Manager(writeLine);
        }

        public void CleanUp()
        {
            Manager.ActiveBrowser?.Driver.Quit();
            Manager.ActiveBrowser = null;
        }

        public void ShutDown()
        {
            Manager = null;
        }
    }
}

namespace ArtOfTest.WebAii.Core
{
    public enum BrowserType
    {
        InternetExplorer
    }

    public class Manager(TestContextWriteLine log)
    {
        public Browser ActiveBrowser { get; internal set; }

        /// <summary>
        /// The type is only logged here: this stub always starts headless Chromium through
        /// chromedriver, unlike WebAii, which launches the browser that the given type names, such
        /// as Internet Explorer.
        /// </summary>
        public void LaunchNewBrowser(BrowserType type)
        {
            log("Launching headless Chromium for " + type);
            var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            options.AddArguments("--headless", "--no-sandbox", "--disable-background-networking");
            var service = ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver");
            ActiveBrowser = new Browser(new ChromeDriver(service, options), log);
        }
    }

    public class Find(IWebDriver driver)
    {
        internal IWebDriver Driver
        {
            get { return driver; }
        }
    }
}

namespace ArtOfTest.WebAii.Controls
{
    public class Browser(IWebDriver driver, TestContextWriteLine log)
    {
        internal IWebDriver Driver
        {
            get { return driver; }
        }

        public Find Find
        {
            get { return new Find(driver); }
        }

        public void NavigateTo(string url)
        {
            log("Navigating to " + url);
            driver.Navigate().GoToUrl(url);
        }
    }
}

namespace ArtOfTest.WebAii.ObjectModel
{
    public class HtmlFindExpression(string[] clauses)
    {
        // Each "attribute=value" clause becomes a CSS attribute selector, so all of them must match.
        internal string Css
        {
            get { return string.Concat(clauses.Select(c => c.Split('=', 2)).Select(p => $"[{p[0]}='{p[1]}']")); }
        }
    }
}

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    public class HtmlElementContainer(Find find)
    {
        public T Get<T>(HtmlFindExpression expression)
        {
            var element = find.Driver.FindElement(By.CssSelector(expression.Css));
            return (T)Activator.CreateInstance(typeof(T), element);
        }
    }

    public class HtmlInputText(IWebElement element)
    {
        public string Text
        {
            set { element.Clear(); element.SendKeys(value); }
        }
    }

    public class HtmlDiv(IWebElement element)
    {
        public string InnerText
        {
            get { return element.Text; }
        }
    }

    public class HtmlButton(IWebElement element)
    {
        public void Click()
        {
            element.Click();
        }
    }
}
