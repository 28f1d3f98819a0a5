/*
 * Drives the pages as a user would: clicks buttons, moves range inputs and changes selects. It
 * then checks the shared SurveyInformation, the rendered footers and the address the test
 * NavigationManager reports. Each navigation re-renders the same App, so later assertions read the
 * new page's markup from the same cut.
 */
using Bunit;
using Xunit;

namespace QuadaNo.Tests
{
    public class SurveyTests : SurveyContext
    {
        [Fact]
        public void IndexStartsTheSurvey()
        {
            var cut = RenderAt("/");
            Assert.Contains("Benchmark your firm", cut.Find(".card-header").TextContent);
            cut.Find("button").Click();
            Assert.Equal("http://localhost/page1", Nav.Uri);
            Assert.Contains("About your business", cut.Markup);
        }

        [Fact]
        public void Page1SlidersWriteTheAnswersAndNavigate()
        {
            var cut = RenderAt("/page1");
            // The four sliders are, in order, partners, entities, staff and hourly rate. The list
            // is found again before each Input because each change re-renders the page.
            cut.FindAll("input[type=range]")[0].Input("5");
            cut.FindAll("input[type=range]")[1].Input("1500");
            cut.FindAll("input[type=range]")[2].Input("50");
            cut.FindAll("input[type=range]")[3].Input("200");

            Assert.Equal(5, Survey.NumPartners);
            Assert.Equal(1500, Survey.TaxPayingEntities);
            Assert.Equal(50, Survey.NumStaff);
            Assert.Equal(200, Survey.AveHourlyRate);
            var footers = cut.FindAll(".card-tt .card-footer");
            Assert.Equal("5 Partners", footers[0].TextContent.Trim());
            Assert.Equal("1500 Clients", footers[1].TextContent.Trim());
            Assert.Equal("50", footers[2].TextContent.Trim());
            Assert.Equal("$200", footers[3].TextContent.Trim());

            // The last button is Next; the first button on Page1 returns to the root, as checked
            // below.
            cut.Find("button:last-child").Click();
            Assert.Equal("http://localhost/page2", Nav.Uri);
            Assert.Contains("Technology Basics", cut.Markup);

            RenderAt("/page1").Find("button").Click();
            Assert.Equal("http://localhost/", Nav.Uri);
        }

        [Fact]
        public void Page2WritesTheAnswersAndPreviousKeepsPage1Answers()
        {
            // Set before rendering so Previous can be shown to display the stored answer rather
            // than the slider's minimum.
            Survey.NumPartners = 7;
            var cut = RenderAt("/page2");
            cut.Find("input[type=range]").Input("3");
            cut.FindAll("select")[0].Change("CCH iFirm");
            cut.FindAll("select")[1].Change("GSuite");
            cut.FindAll("select")[2].Change("HNOO");

            Assert.Equal(3, Survey.NumServers);
            Assert.Equal("CCH iFirm", Survey.PracticeManagementSystem);
            Assert.Equal("GSuite", Survey.CollaborationPlatform);
            Assert.Equal("HNOO", Survey.DocMgmtPlatform);
            Assert.Equal("3", cut.Find(".card-tt .card-footer").TextContent.Trim());

            cut.Find("button").Click();
            Assert.Equal("http://localhost/page1", Nav.Uri);
            Assert.Equal("7", cut.Find("input[type=range]").GetAttribute("value"));
            Assert.Equal("7 Partners", cut.Find(".card-tt .card-footer").TextContent.Trim());

            // Page1 and then Page2 each need a Next, so two clicks reach the summary.
            cut.Find("button:last-child").Click();
            cut.Find("button:last-child").Click();
            Assert.Equal("http://localhost/summary", Nav.Uri);
            Assert.Contains("Executive Summary", cut.Markup);
        }

        [Fact]
        public void GetHelpOpensTheThankYouPage()
        {
            var cut = RenderAt("/GetHelp");
            Assert.Contains("Thank You!", cut.Find(".card-header").TextContent);
            Assert.Equal("/", cut.Find(".card-footer a").GetAttribute("href"));
        }
    }
}
