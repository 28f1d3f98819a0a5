/*
 * Checks the summary page's scoring and text. Each test sets answers straight on the shared
 * SurveyInformation, renders the app at the summary route, and asserts on both the stored Score
 * and the rendered markup. Cases cover a fully answered firm, the client-ratio threshold, a firm
 * with no servers, repeated visits and unanswered system choices.
 */
using Bunit;
using Xunit;

namespace QuadaNo.Tests
{
    public class SummaryTests : SurveyContext
    {
        [Fact]
        public void ScoresAndExplainsAFirm()
        {
            // These inputs line up with the asserted figures: 1500 entities over 5 partners is the
            // ratio of 300, and 50 staff at a rate of 200 is the hourly revenue of $10,000.
            Survey.NumPartners = 5;
            Survey.TaxPayingEntities = 1500;
            Survey.NumStaff = 50;
            Survey.AveHourlyRate = 200;
            Survey.NumServers = 2;
            Survey.PracticeManagementSystem = "XPM";
            Survey.CollaborationPlatform = "M365";
            Survey.DocMgmtPlatform = "HubOne";

            var cut = RenderAt("/summary");
            var text = cut.Find(".card-body").TextContent;

            // Score is read back from the shared instance, so the page must write its result there
            // as well as into the h1.
            Assert.Equal(8, Survey.Score);
            Assert.Equal("8", cut.Find("h1").TextContent);
            Assert.Contains("You scored 8 out of a possible 10 points.", text);
            Assert.Contains("Your strongest areas are Partners, Client Ratio, Staff Leverage, Hourly Rate, Practice Management, Collaboration, Document Management and your weakest areas are Cloud Readiness.", text);
            Assert.Contains("5 Partners. That's 0.08% of the partners", text);
            Assert.Contains("That's a ratio of 300.", text);
            Assert.Contains("average hourly revenue of $10,000", text);
            Assert.Contains("billing approximately $17,600,000 per year", text);
            Assert.Contains("between $774,400 and $1,584,000", text);
            Assert.Contains("$319,920 which represents 0.26% of your billable revenue", text);
            Assert.Contains("Xero Practice Manager is a strong", text);
            Assert.Contains("Microsoft Office 365 is really", text);
            Assert.Contains("HubOne's software", text);
        }

        [Fact]
        public void ClientRatioEdges()
        {
            // The other answers keep their defaults (1 partner, no servers), so 100 entities give
            // a ratio of 100 and a score of 1.
            Survey.TaxPayingEntities = 100;
            var cut = RenderAt("/summary");
            Assert.DoesNotContain("Client Ratio", cut.Markup);
            Assert.Equal(1, Survey.Score);

            // The same Survey instance is reused across both renders. Raising entities to 1001
            // adds two points, and Client Ratio joins Cloud Readiness among the strongest areas.
            Survey.TaxPayingEntities = 1001;
            cut = RenderAt("/summary");
            Assert.Equal(3, Survey.Score);
            Assert.Contains("Your strongest areas are Client Ratio, Cloud Readiness and", cut.Markup);
        }

        [Fact]
        public void ZeroServersShowsThePraiseInsteadOfTheCost()
        {
            var cut = RenderAt("/summary");
            Assert.Contains("Well done, you are a 100% software as a service firm", cut.Markup);
            Assert.DoesNotContain("of your billable revenue", cut.Markup);
        }

        [Fact]
        public void ASecondVisitDoesNotAddOntoTheLastScore()
        {
            Survey.NumPartners = 3;
            RenderAt("/summary");
            // Rendering twice must not double the score: 3 partners yields 2 after each visit, so
            // the score is recomputed rather than added to.
            var cut = RenderAt("/summary");
            Assert.Equal(2, Survey.Score);
            Assert.Equal("2", cut.Find("h1").TextContent);
        }

        [Fact]
        public void NoSystemChosenGivesNoSystemParagraph()
        {
            var cut = RenderAt("/summary");
            // All three systems are still null, so no strong elements may appear.
            Assert.Empty(cut.FindAll("strong"));
        }
    }
}
