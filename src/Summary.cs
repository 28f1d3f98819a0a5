/*
 * Builds the survey results page at /summary from the answers held in the injected
 * SurveyInformation object. Blazor calls OnInitialized before the first render. That method resets
 * Score on the shared object and re-adds points, works out ratios, revenue and cost figures into
 * private fields, and builds comma-separated lists of strong and weak areas. BuildRenderTree then
 * only reads those fields and the survey answers to write a stack of topic cards. Each card picks
 * its advice text from thresholds or string matches that sit close to, but not always on, the
 * scoring thresholds. Rendering depends on that order, because nothing in BuildRenderTree computes
 * a value itself.
 */
using System.Net.Http;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace QuadaNo.Pages
{
    [Route("/summary")]
    public class Summary : ComponentBase
    {
        /// <summary>
        /// This page writes Score back into this injected instance, so any other code holding the
        /// same instance sees the recalculated score after this page initializes.
        /// </summary>
        [Inject]
        private SurveyInformation _surveyInfo { get; set; }
        [Inject]
        private HttpClient Http { get; set; }

        /// <summary>
        /// Partner count as a percentage of 5932, the figure the Partners card text compares
        /// against; shown with two decimals.
        /// </summary>
        double PartnerRatioTop;
        /// <summary>
        /// Tax-paying entities per partner; drives the Client Ratio scoring (above 100 and above
        /// 1000) and the separate 245 threshold used in the Clients card text.
        /// </summary>
        double EntityToPartner;
        /// <summary>
        /// Staff per partner; above 5 earns one point and 10 or more earns a second, and the Staff
        /// card text uses only the 10 threshold.
        /// </summary>
        double staffToPartner;
        /// <summary>
        /// Hourly rate times staff count, i.e. what the whole team bills in one hour at the average
        /// rate.
        /// </summary>
        double averagehourlyrevenue;
        /// <summary>
        /// Hourly team revenue scaled by 8 × 220 = 1760; the base for the server-cost share and the
        /// IT spend range.
        /// </summary>
        double averageannualrevenue;
        /// <summary>
        /// Lifetime cost of all servers at a flat 159960 each; zero when the firm has no servers.
        /// </summary>
        double serverLifetimeCost;
        /// <summary>
        /// Server lifetime cost as a fraction of seven years of annual revenue; rendered multiplied
        /// by 100 as a percentage.
        /// </summary>
        double servercostrev;
        /// <summary>
        /// Lower bound of recommended yearly technology spend: 4.4% of annual revenue.
        /// </summary>
        double itspendlow;
        /// <summary>
        /// Upper bound of recommended yearly technology spend: 9% of annual revenue.
        /// </summary>
        double itspendhigh;
        /// <summary>
        /// Comma-separated labels of areas that scored, appended in the fixed order partners,
        /// client ratio, staff, cloud, hourly rate, practice management, collaboration, document
        /// management; stays null if nothing scored.
        /// </summary>
        string strongareas;
        /// <summary>
        /// Comma-separated labels of areas that did not score, built in the same order as
        /// strongareas; a null or empty value means no weak area was recorded.
        /// </summary>
        string weakareas;

        /// <summary>
        /// Writes one outer card whose body holds nine topic cards in fixed order. The sequence
        /// numbers are literals that Blazor's diffing uses to match frames between renders. Each
        /// branch of every if and switch therefore has its own numbers, and a new element needs a
        /// fresh unique number rather than a reused one.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card");
            // Static header markup goes in as one markup frame instead of separate elements,
            // because nothing in it changes between renders.
            builder.AddMarkupContent(2, "<div class=\"card-header\"><h3>Summary</h3></div>\n    \n    ");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "card-body");

            // Executive summary
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "card");
            builder.AddMarkupContent(7, "<div class=\"card-header\"><h4>Executive Summary</h4></div>\n            ");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "card-body");
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "row");
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "col-md-4");
            builder.AddMarkupContent(14, "<p style=\"text-align:center\">Your Score</p>");
            // Colour tiers for the big score: up to 4 is red, below 8 yellow, otherwise green; for
            // example 6 is yellow and 8 is green. The three h1 branches differ only in colour and
            // in their sequence numbers.
            if (_surveyInfo.Score <= 4)
            {
                builder.OpenElement(15, "h1");
                builder.AddAttribute(16, "style", "color:red;text-align:center");
                builder.AddContent(17, _surveyInfo.Score);
                builder.CloseElement();
            }
            else if (_surveyInfo.Score < 8)
            {
                builder.OpenElement(18, "h1");
                builder.AddAttribute(19, "style", "color:yellow;text-align:center");
                builder.AddContent(20, _surveyInfo.Score);
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(21, "h1");
                builder.AddAttribute(22, "style", "color:green;text-align:center");
                builder.AddContent(23, _surveyInfo.Score);
                builder.CloseElement();
            }
            builder.CloseElement();
            builder.AddMarkupContent(24, "\n                    ");
            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "col-md-8");
            builder.OpenElement(27, "p");
            // The "out of 10" text matches the scoring: OnInitialized has ten places that add one
            // point, so 10 is the top reachable score.
            builder.AddContent(28, "You scored ");
            builder.AddContent(29, _surveyInfo.Score);
            builder.AddContent(30, " out of a possible 10 points.");
            builder.CloseElement();
            // When no area scored, strongareas is null or empty and only the weak-areas sentence
            // is shown; otherwise both lists appear in one sentence.
            if (string.IsNullOrEmpty(strongareas))
            {
                builder.OpenElement(31, "p");
                builder.AddContent(32, "Your weakest areas are ");
                builder.AddContent(33, weakareas);
                builder.AddContent(34, ".");
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(35, "p");
                builder.AddContent(36, " Your strongest areas are ");
                builder.AddContent(37, strongareas);
                builder.AddContent(38, " and your weakest areas are ");
                builder.AddContent(39, weakareas);
                builder.AddContent(40, ".");
                builder.CloseElement();
            }
            // Peer ranking uses different cut-offs from the colour tiers. Below 3 is the low
            // message and 3 to 6 the average one, so a score of 7 shows a yellow number with the
            // top-quarter message.
            if (_surveyInfo.Score < 3)
            {
                builder.AddMarkupContent(41, "<p>Overall, you rank lower than 80% of your peers, but all is not lost. Click the buttons below and we can help.</p>");
            }
            else if (_surveyInfo.Score <= 6)
            {
                builder.AddMarkupContent(42, "<p>You rank about average among your peers, but there is lots to do to gain the most efficiency.</p>");
            }
            else
            {
                builder.AddMarkupContent(43, "<p>Well Done. You rank in the top quarter of your peers. However there is still room for improvement.</p>");
            }
            builder.AddMarkupContent(44, "<p>Read on for more details</p>");
            // Four closes unwind, in order, the col-md-8 column, the row, the card body and the
            // executive summary card; the col-md-4 column was already closed after the score
            // heading.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(45, "\n        <p></p>\n        ");

            // Partners
            builder.OpenElement(46, "div");
            builder.AddAttribute(47, "class", "card");
            builder.AddMarkupContent(48, "<div class=\"card-header\"><h4>Partners</h4></div>\n            ");
            builder.OpenElement(49, "div");
            builder.AddAttribute(50, "class", "card-body");
            // The two branches differ only in singular versus plural "Partner" and a trailing
            // space before the link; any other count, including 0, takes the plural branch.
            if (_surveyInfo.NumPartners == 1)
            {
                builder.OpenElement(51, "p");
                builder.AddMarkupContent(52, "\n                        Your Firm has ");
                builder.AddContent(53, _surveyInfo.NumPartners);
                builder.AddContent(54, " Partner. That's ");
                // "0.00" rounds to two decimals, so 3 partners gives 3 / 5932 × 100 ≈ 0.0506 and
                // shows as 0.05.
                builder.AddContent(55, PartnerRatioTop.ToString("0.00"));
                builder.AddMarkupContent(56, "% of the partners of the firm with the most\n                        amount of partners in the world");
                builder.AddMarkupContent(57, "<a href=\"https://www.statista.com/statistics/188887/number-of-partners-of-leading-us-accounting-firms-2011/\" target=\"_blank\">(Deloitte in 2020)</a>");
                builder.CloseElement();
            }
            else
            {
                builder.OpenElement(58, "p");
                builder.AddMarkupContent(59, "\n                        Your Firm has ");
                builder.AddContent(60, _surveyInfo.NumPartners);
                builder.AddContent(61, " Partners. That's ");
                builder.AddContent(62, PartnerRatioTop.ToString("0.00"));
                builder.AddMarkupContent(63, "% of the partners of the firm with the most\n                        amount of partners in the world ");
                builder.AddMarkupContent(64, "<a href=\"https://www.statista.com/statistics/188887/number-of-partners-of-leading-us-accounting-firms-2011/\" target=\"_blank\">(Deloitte in 2020)</a>");
                builder.CloseElement();
            }
            builder.AddMarkupContent(65, "<p>Firms with more partners tend to have more complex systems, operate several different processes and can suffer from duplication of effort.</p>");
            builder.CloseElement();
            builder.AddMarkupContent(66, "\n            ");
            // Each topic card ends with a footer link button to GetHelp; only the button text
            // differs between cards.
            builder.AddMarkupContent(67, "<div class=\"card-footer\"><a class=\"btn btn-outline-primary btn-sm\" style=\"float:right\" href=\"GetHelp\">Get Help for a Firm your size</a></div>");
            builder.CloseElement();
            builder.AddMarkupContent(68, "\n        <p></p>\n\n        ");

            // Clients
            builder.OpenElement(69, "div");
            builder.AddAttribute(70, "class", "card");
            builder.AddMarkupContent(71, "<div class=\"card-header\"><h4>Clients</h4></div>\n            ");
            builder.OpenElement(72, "div");
            builder.AddAttribute(73, "class", "card-body");
            builder.OpenElement(74, "p");
            builder.AddMarkupContent(75, "\n                    Your Firm has ");
            builder.AddContent(76, _surveyInfo.TaxPayingEntities);
            builder.AddContent(77, " Tax Paying Entities. That's a ratio of ");
            // The ratio is written with default formatting, unlike the money and percentage values
            // elsewhere, which use explicit format strings.
            builder.AddContent(78, EntityToPartner);
            builder.AddMarkupContent(79, ". High performing firms commonly operate a ratio in excess of 245 tax\n                    paying entities per partner.\n                ");
            builder.CloseElement();
            // 245 is a display threshold only; scoring uses 100 and 1000. A ratio of 150 earns a
            // point and the Client Ratio strong label, yet still shows the automation message
            // here.
            if (EntityToPartner > 245)
            {
                builder.AddMarkupContent(80, "<p>You are well within the high performing firm bracket in Client Per Partner Ratio</p>");
            }
            else
            {
                builder.AddMarkupContent(81, "<p>Automation technology will help you scale your team to increase the number of clients per partner.</p>");
            }
            builder.AddMarkupContent(82, "<p><i>Source Data from <a href=\"https://www.businessfitness.com.au/solutions/good-bad-ugly/\" target=\"_blank\">Business Fitness The Good, the Bad and the Ugly 2020</a></i></p>");
            builder.CloseElement();
            builder.AddMarkupContent(83, "\n            ");
            builder.AddMarkupContent(84, "<div class=\"card-footer\"><a class=\"btn btn-outline-primary btn-sm\" style=\"float:right\" href=\"GetHelp\">Get Help streamlining your firm</a></div>");
            builder.CloseElement();
            builder.AddMarkupContent(85, "\n        <p></p>\n\n        ");

            // Staff
            builder.OpenElement(86, "div");
            builder.AddAttribute(87, "class", "card");
            builder.AddMarkupContent(88, "<div class=\"card-header\"><h4>Staff</h4></div>\n            ");
            builder.OpenElement(89, "div");
            builder.AddAttribute(90, "class", "card-body");
            builder.OpenElement(91, "p");
            builder.AddMarkupContent(92, "\n                    You have ");
            builder.AddContent(93, _surveyInfo.NumStaff);
            builder.AddContent(94, " staff. That's a ratio of ");
            // Written with default formatting, so a fractional ratio, if any, appears with all its
            // digits.
            builder.AddContent(95, staffToPartner);
            builder.AddMarkupContent(96, " staff members for each Partner. High performing firms operate a team in excess of 10 per partner.\n                ");
            builder.CloseElement();
            // Matches the second staff point (10 or more). A ratio of 6 counts as strong Staff
            // Leverage in the summary, but this card still shows the low staff paragraph.
            if (staffToPartner >= 10)
            {
                builder.AddMarkupContent(97, "<p>You are operating with a higher performance than most smaller firms, which tend to be top heavy, well done!</p>");
            }
            else
            {
                builder.AddMarkupContent(98, "<p>\n                        You have a low number of staff per partner, which has an negative impact on the firm profitability and reduces the opportunity to do more work for\n                        less money.\n                    </p>");
            }
            builder.CloseElement();
            builder.AddMarkupContent(99, "\n            ");
            builder.AddMarkupContent(100, "<div class=\"card-footer\"><a class=\"btn btn-outline-primary btn-sm\" style=\"float:right\" href=\"GetHelp\">Get Help Setting your firm up for growth</a></div>");
            builder.CloseElement();
            builder.AddMarkupContent(101, "\n\n\n\n\n        <p></p>\n        ");

            // Financial
            builder.OpenElement(102, "div");
            builder.AddAttribute(103, "class", "card");
            builder.AddMarkupContent(104, "<div class=\"card-header\"><h4>Financial</h4></div>\n            ");
            builder.OpenElement(105, "div");
            builder.AddAttribute(106, "class", "card-body");
            builder.OpenElement(107, "p");
            builder.AddMarkupContent(108, "\n                    Your Average Hourly Rate is ");
            // "C0" formats as currency in the current culture with no decimal places, so the
            // symbol and grouping follow the server's or browser's culture settings.
            builder.AddContent(109, _surveyInfo.AveHourlyRate.ToString("C0"));
            builder.AddContent(110, ". That means an average hourly revenue of ");
            builder.AddContent(111, averagehourlyrevenue.ToString("C0"));
            builder.AddMarkupContent(112, ", Extrapolating that figure,\n                    your firm should be billing approximately ");
            builder.AddContent(113, averageannualrevenue.ToString("C0"));
            builder.AddMarkupContent(114, " per year.\n                ");
            builder.CloseElement();
            // The display threshold here is 210 while scoring uses 200. A rate of 205 earns the
            // Hourly Rate point but still shows the paragraph saying the rate is lower than peers.
            if (_surveyInfo.AveHourlyRate < 210)
            {
                builder.AddMarkupContent(115, "<p>\n                        Your Average hourly rate is lower than that of your peers. In order to be healthy, accounting firms need an average hourly rate in excess of $200 per hour. Larger firms\n                        have higher overheads and thus must command even higher average hourly rates.\n                    </p>");
            }
            else
            {
                builder.AddMarkupContent(116, "<p>Your average hourly rate is in the upper ranges for a firm, but can always be better</p>");
            }
            builder.AddMarkupContent(117, "<p><i>Source Data from <a href=\"https://www.businessfitness.com.au/solutions/good-bad-ugly/\" target=\"_blank\">Business Fitness The Good, the Bad and the Ugly 2020</a></i></p>");
            builder.CloseElement();
            builder.AddMarkupContent(118, "\n            ");
            builder.AddMarkupContent(119, "<div class=\"card-footer\"><a class=\"btn btn-outline-primary btn-sm\" style=\"float:right\" href=\"GetHelp\">Get Help with tools to generate more value</a></div>");
            builder.CloseElement();
            builder.AddMarkupContent(120, "\n\n        <p></p>\n        ");

            // Servers
            builder.OpenElement(121, "div");
            builder.AddAttribute(122, "class", "card");
            builder.AddMarkupContent(123, "<div class=\"card-header\"><h4>Servers</h4></div>\n            ");
            builder.OpenElement(124, "div");
            builder.AddAttribute(125, "class", "card-body");
            builder.OpenElement(126, "p");
            builder.AddMarkupContent(127, "\n                    You have ");
            builder.AddContent(128, _surveyInfo.NumServers);
            builder.AddMarkupContent(129, " Servers. With the advent of cloud computing, most efficiency is gained using Software-as-a-Service technology.\n                    Examples of Software-as-a-Service are Xero, Facebook and Office 365. If you have servers, it adds complexity, decreases reliability and makes\n                    your firm more at risk from security incidents.\n                ");
            builder.CloseElement();
            builder.AddMarkupContent(130, "\n                ");
            // The low ends of the first three ranges here (2.5%, 0.7%, 1.2%) and the high ends
            // (2.8%, 1.7%, 4.5%) are the ones summed into itspendlow and itspendhigh. The salary
            // range is not included in either bound.
            builder.AddMarkupContent(131, "<p>According to <a href=\"https://www.businessfitness.com.au/solutions/good-bad-ugly/\" target=\"_blank\">reports</a>, firms spend between 2.8% to 2.5% of revenue on IT, Software Licenses and Support, 1.7% to 0.7% of revenue on telephones, 4.5% to 1.2% of revenue on Online Subscriptions and betwee 5.8% to 7.8% of revenue on non-chargeable salaries.</p>\n                ");
            builder.OpenElement(132, "p");
            builder.AddContent(133, "Implementing effective technology will allow you to reduce costs and improve productivity, but you should be spending between ");
            // With a yearly figure of 3,168,000 the range shown is 139,392 to 285,120, as worked
            // in OnInitialized.
            builder.AddContent(134, itspendlow.ToString("C0"));
            builder.AddContent(135, " and ");
            builder.AddContent(136, itspendhigh.ToString("C0"));
            builder.AddMarkupContent(137, " on \n                your technology annually to reduce your spend on non-billable staff.");
            builder.CloseElement();
            // Zero servers matches the Cloud Readiness point; any other count shows the cost
            // paragraph with the lifetime cost and revenue share.
            if (_surveyInfo.NumServers == 0)
            {
                builder.AddMarkupContent(138, "<p>\n                        Well done, you are a 100% software as a service firm. This means you are taking advantage of the latest and best technology and \n                        are minimising your risk.\n                    </p>");
            }
            else
            {
                builder.OpenElement(139, "p");
                builder.AddMarkupContent(140, "Running servers increases the cost and puts your enviornment at risk. Each server you run costs between US$26,000 and US$124,000 over the \n                life of a server. While putting servers in the cloud can reduce this cost, it does not eliminate it. The total lifetime cost of your servers alone can be as high\n                as ");
                builder.AddContent(141, serverLifetimeCost.ToString("C0"));
                builder.AddContent(142, " which represents ");
                // servercostrev is a fraction, so it is multiplied by 100 here. For example
                // 0.014426 shows as "1.44".
                builder.AddContent(143, (servercostrev * 100).ToString("0.00"));
                builder.AddContent(144, "% of your billable revenue");
                builder.CloseElement();
                builder.AddMarkupContent(145, "<p><i>Source data from <a href=\"https://www.sherweb.com/blog/cloud-server/total-cost-of-ownership-of-servers-iaas-vs-on-premise/\" target=\"_blank\">SherWeb</a></i></p>");
            }
            builder.CloseElement();
            builder.AddMarkupContent(146, "\n            ");
            builder.AddMarkupContent(147, "<div class=\"card-footer\"><a class=\"btn btn-outline-primary btn-sm\" style=\"float:right\" href=\"GetHelp\">Get Help with reducing my IT spend</a></div>");
            builder.CloseElement();
            builder.AddMarkupContent(148, "\n        <p></p>\n        ");

            // Practice management
            builder.OpenElement(149, "div");
            builder.AddAttribute(150, "class", "card");
            builder.AddMarkupContent(151, "<div class=\"card-header\"><h4>Practice Management</h4></div>\n            ");
            builder.OpenElement(152, "div");
            builder.AddAttribute(153, "class", "card-body");
            builder.AddMarkupContent(154, "<p>\n                    Practice Management is at the heart of your practice. It manages billing, clients, tax and more. Efficient firms leverage their practice management systems\n                    to do amazing things. You are using:\n                </p>");
            // Exact, case-sensitive string match with no default. An unmatched value shows only
            // the intro paragraph above, with no text about the user's system.
            switch (_surveyInfo.PracticeManagementSystem)
            {
                case "XPM":
                    // Only this case and the next one match the values that earn the Practice
                    // Management point in OnInitialized; the other cases describe systems that
                    // count as weak.
                    builder.AddMarkupContent(155, "<p><strong>Xero Practice Manager</strong>. Xero Practice Manager is a strong practice management systemns for smaller firms, delivered\n                            as Software-as-a-service. You are getting good value from price to performance and leveraging the benefits of the cloud.\n                        </p>");
                    break;
                case "CCH iFirm":
                    builder.AddMarkupContent(156, "<p><strong>CCH iFirm</strong>. CCH iFirm is a strong and complete practice management system for small and larger firms, delivered as\n                            Software-as-a-service. The backing of Wolters Kluwer makes this a strong, complete cloud-delivered solution\n                        </p>");
                    break;
                case "MYOB":
                    builder.AddMarkupContent(157, "<p><strong>MYOB</strong> MYOB Accountants Enterprise and Accountants Office are mature practice management solutions but currently run on\n                            premises, which adds cost, increases risk and creates significant overheads for practices aiming to reduce costs and work in the cloud.\n                        </p>");
                    break;
                case "Handisoft":
                    builder.AddMarkupContent(158, "<p><strong>Handisoft</strong>. Handisoft Practice Manager is a mature and capable practice management solution, but is based on on-premises\n                            technology which adds cost, increses risk and creates significant overheads for practices aiming to reduce costs and work in the cloud.\n                        </p>");
                    break;
                case "APS":
                    builder.AddMarkupContent(159, "<p><strong>APS</strong>. APS is a mature and capable practice management solution, but is based on on-premises\n                            technology which adds cost, increses risk and creates significant overheads for practices aiming to reduce costs and work in the cloud. APS's cloud\n                            solution is basically hosting of a legacy platform.\n                        </p>");
                    break;
                case "Karbon":
                    builder.AddMarkupContent(160, "<p><strong>Karbon</strong>. Karbon is a new comer to practice management space and they are currently working on extedning this functionality.\n                            Karbon is a cloud software-as-a-service solution and has a number of benefits as its capabiliyt matures.\n                        </p>");
                    break;
                case "Reckon Elite":
                    builder.AddMarkupContent(161, "<p><strong>Reckon Elite</strong>. Reckon Elite is a mature and capable practice management solution for small practices, but is on-premises\n                technology which adds cost, increses risk and creates significant overheads for practices aiming to reduce costs and work in the cloud.\n            </p>");
                    break;
                // "None" and "Other" are ordinary survey values with their own text; they score no
                // point.
                case "None":
                    builder.AddMarkupContent(162, "<p><strong>None</strong>. While you might not think it critical now, a practice management system is key to a well running and optimised firm.\n                We'd recommend looking at a cloud based practice management solution as soon as you can.</p>");
                    break;
                case "Other":
                    builder.AddMarkupContent(163, "<p><strong>Other</strong>. You have a practice management system we don't know about. Cool! Make sure you evaluate it against your business\n                requirements now and into the future</p>");
                    break;
            }
            builder.CloseElement();
            builder.AddMarkupContent(164, "\n            ");
            builder.AddMarkupContent(165, "<div class=\"card-footer\"><a class=\"btn btn-outline-primary btn-sm\" style=\"float:right\" href=\"GetHelp\">Get Help choosing a platform</a></div>");
            builder.CloseElement();
            builder.AddMarkupContent(166, "\n        <p></p>\n        ");

            // Collaboration
            builder.OpenElement(167, "div");
            builder.AddAttribute(168, "class", "card");
            builder.AddMarkupContent(169, "<div class=\"card-header\"><h4>Collaboration</h4></div>\n            ");
            builder.OpenElement(170, "div");
            builder.AddAttribute(171, "class", "card-body");
            builder.AddMarkupContent(172, "<p>\n                    At the heart of almost any business is their collaboration system. This accounts for most communication between staff and clients and is\n                    the lifeblood of your firm.\n                </p>");
            // Same pattern as the practice management switch: exact match, no default, so an
            // unknown value leaves just the intro paragraph.
            switch (_surveyInfo.CollaborationPlatform)
            {
                // This case and the next one are the two values that earn the Collaboration point;
                // every other value, listed or not, counts as weak.
                case "M365":
                    builder.AddMarkupContent(173, "<p><strong>Microsoft Office 365</strong>. Microsoft Office 365 is really the pre-eminent solution for professional firms. It contains hundreds of\n                            valuable, enterprise grade and professional features, from Office, Ezxchange Online, SharePoint, OneDrive and teams to name a few, it's a cloud based solution\n                            with great options for security, performance and professionalism.\n                        </p>");
                    break;
                case "GSuite":
                    builder.AddMarkupContent(174, "<p><strong>GSuite</strong>. Google's professional collaboration platform GSuite is a very capable productivity solution for many businesses, however\n                            professional accounting firms need to consider the deep knowledge and intellectual property the have in the Microsoft Office suite before making a move to GSuite.\n                            However it is strong and cloud based.\n                        </p>");
                    break;
                case "Exchange":
                    builder.AddMarkupContent(175, "<p><strong>Microsoft Exchange</strong>. By this we mean Microsoft Exchange Servers, either on-premises or hosted. With the advent of Microsoft Office\n                            365, there is no reason why a firm should be running Microsoft Exchange. With Migration being so simple and well known, you are doing yourself a disservice\n                            having this platform in place.\n                        </p>");
                    break;
                case "ISPMail":
                    builder.AddMarkupContent(176, "<p><strong>ISP Mail or Mail from your web provider or ISP</strong>. Whilst maybe OK for home use, these systems are nowhere near seucre enough for an\n                            accounting firm managing confidential client records and aiming to put forward a professional image. Systems such as these put your data and your clients data at risk.\n                        </p>");
                    break;
                case "GMail":
                    builder.AddMarkupContent(177, "<p><strong>GMail</strong>. As opposed to the professional version, GSuite, GMail is primarily for home and personal use. Its terms and conditions\n                            reflect this. Just Gmail is not recommended for professional firms and you should move to GSuite or Office 365.\n                        </p>");
                    break;
                case "Live":
                    builder.AddMarkupContent(178, "<p><strong>Live, Hotmail or outlook.com</strong>. These systems are not designed for business use and are designed for personal use. Using them does expose\n                            your business to risk. We recommend a move to Office 365.\n                        </p>");
                    break;
                case "Zimbra":
                    builder.AddMarkupContent(179, "<p><strong>Zimbra</strong>. Zimbra is a an on-premises or cloud hosted competitor and almost clone of Microsoft Exchange. Largely rendered irrelivent by\n                            Office 365, this is not a recommended platform for accounting firms.\n                        </p>");
                    break;
                case "None":
                    builder.AddMarkupContent(180, "<p><strong>None</strong>. It's key that firms present a professional image to the world. Part of this is a collaboration platform. We would suggest an implementation\n                            of Office 365.\n                        </p>");
                    break;
                case "Other":
                    builder.AddMarkupContent(181, "<p><strong>Other</strong>. You have something we haven't heard of. Cool! Make sure you review it to ensure it is secure, protects your clients and your data\n                and is in the cloud.</p>");
                    break;
            }
            builder.CloseElement();
            builder.AddMarkupContent(182, "\n            ");
            builder.AddMarkupContent(183, "<div class=\"card-footer\"><a class=\"btn btn-outline-primary btn-sm\" style=\"float:right\" href=\"GetHelp\">Get Help with Cloud Collaboration</a></div>");
            builder.CloseElement();
            builder.AddMarkupContent(184, "\n        <p></p>\n        ");

            // Document management
            builder.OpenElement(185, "div");
            builder.AddAttribute(186, "class", "card");
            builder.AddMarkupContent(187, "<div class=\"card-header\"><h4>Document Management</h4></div>\n            ");
            builder.OpenElement(188, "div");
            builder.AddAttribute(189, "class", "card-body");
            builder.AddMarkupContent(190, "<p>\n                    Document Management is incredibly important to an accounting firm. The ability to create, file and find documents from clients is\n                    critical to the smooth running of a professional firm. Document management solutions can be extremely advanced, but they should be rapid to use,\n                    provide additional metadata to documents and allow comprehensive versioning. Document management solutions should be in the cloud, as on-premises you\n                    risk impacts from ransomware.\n                </p>");
            // Exact-match switch with no default; the values that score here are the three tested
            // in the last block of OnInitialized. Similar-looking labels such as "Sharepoint"
            // still count as weak.
            switch (_surveyInfo.DocMgmtPlatform)
            {
                case "HubOne":
                    builder.AddMarkupContent(191, "<p><strong>HubOne</strong>. Well done, you have one of the highest scoring document mangement platforms out there. HubOne's software\n                            seamlessly integrates with Office 365 and provides for all the functionality needed for document management.\n                        </p>");
                    break;
                case "HNOP":
                    builder.AddMarkupContent(192, "<p><strong>How Now (On Premises)</strong>. HowNow is a mature document management solution, however you are risking you and your clients data\n                            running it on-premises.\n                        </p>");
                    break;
                case "MYOB":
                    builder.AddMarkupContent(193, "<p><strong>MYOB</strong>. MYOB Document Manager is a mature document management solution, and integrates well with MYOB Practice Management. This is now, however,\n                            considered legacy technology and you are potentially risking you and your clients data\n                            running it on-premises.\n                        </p>");
                    break;
                case "DropBox":
                    builder.AddMarkupContent(194, "<p><strong>DropBox</strong>. Whilst in the cloud, Dropbox is just a solution for storing and sharing files. It is not a document management solution and firms using it\n                            would struggle finding files and creating new files from templates.\n                        </p>");
                    break;
                case "SuiteFiles":
                    builder.AddMarkupContent(195, "<p><strong>Suitefiles</strong>. Suitefiles is a good document management solution, however it suffers from oversimplifying the SharePoint platform it runs on.\n                            Modern firms leverage a number of advanced features of Office 365, which in its goal to simplify things SuiteFiles has removed. Suitefiles is better placed for smaller firms.\n                        </p>");
                    break;
                case "Handisoft":
                    builder.AddMarkupContent(196, "<p><strong>Handisoft</strong>. Handisoft Document Manager is a mature document management solution, and integrates well with Handisoft Practice Management. This is now, however,\n                            considered legacy technology and you are potentially risking you and your clients data\n                            running it on-premises.\n                        </p>");
                    break;
                case "Sharepoint":
                    builder.AddMarkupContent(197, "<p><strong>SharePoint</strong>. SharePoint is in the cloud and has a lot of raw power, but needs significant customization to work well for accounting firms.\n                        </p>");
                    break;
                case "None":
                    builder.AddMarkupContent(198, "<p><strong>None</strong>. Frankly having no document management system (or just using Windows Explorer) means you are missing a ton of valuable features, are risking\n                            your clients data and are least efficient.\n                        </p>");
                    break;
                case "HNOO":
                    builder.AddMarkupContent(199, "<p><strong>How Now (Online)</strong>. HowNow is a mature document management solution with a good cloud offering.\n                        </p>");
                    break;
                case "GDrive":
                    builder.AddMarkupContent(200, "<p><strong>Google Drive</strong>. Whilst in the cloud, GDrive is just a solution for storing and sharing files. It is not a document management solution and firms using it\n                            would struggle finding files and creating new files from templates.\n                        </p>");
                    break;
                case "APS":
                    builder.AddMarkupContent(201, "<p><strong>APS</strong>. APS Document Manager is a mature document management solution, and integrates well with APS Practice Management. This is now, however,\n                            considered legacy technology and you are potentially risking you and your clients data\n                            running it on-premises.\n                        </p>");
                    break;
                case "Box":
                    builder.AddMarkupContent(202, "<p><strong>Box</strong>. Whilst in the cloud, Box is just a solution for storing and sharing files. It is not a document management solution and firms using it\n                            would struggle finding files and creating new files from templates.\n                        </p>");
                    break;
                case "CCH iFirm":
                    builder.AddMarkupContent(203, "<p><strong>CCH iFirm Document Manager</strong>. Well done, you have one of the highest scoring document mangement platforms out there. CCH iFirm's software\n                            seamlessly integrates with Office 365 and provides for all the functionality needed for document management.\n                        </p>");
                    break;
                case "FYIDocs":
                    builder.AddMarkupContent(204, "<p><strong>FYIDocs</strong>. A light, cloud based document management solution suited to smaller firms.\n                        </p>");
                    break;
                case "Nimbus":
                    builder.AddMarkupContent(205, "<p><strong>Nimbus</strong>. Whilst appearing cloud based, Nimbus actually uses legacy architectures and is better suited to small or tiny firms..\n                        </p>");
                    break;
                case "Interwoven":
                    builder.AddMarkupContent(206, "<p><strong>Interwoven</strong>. Enterprise grade legacy document management solution. On-premises so without comprehensive and costly IT, this puts you\n                            and your clients data at risk.\n                        </p>");
                    break;
            }
            builder.CloseElement();
            builder.AddMarkupContent(207, "\n            ");
            builder.AddMarkupContent(208, "<div class=\"card-footer\"><a class=\"btn btn-outline-primary btn-sm\" style=\"float:right\" href=\"GetHelp\">Get Help with Document Management</a></div>");
            builder.CloseElement();

            // Closes the outer card body and the outer card opened at the top, so every topic card
            // sits inside them.
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Runs once, before the first render, and fills every field BuildRenderTree reads. It
        /// awards up to ten points in total: partners 1, client ratio 2, staff ratio 2, servers 1,
        /// hourly rate 1, and one each for practice management, collaboration and document
        /// management.
        /// </summary>
        protected override void OnInitialized()
        {
            // Score lives on the injected object and is only ever incremented below. Without this
            // reset, each new initialization of the page would add its points on top of the
            // previous total.
            _surveyInfo.Score = 0;
            // The double cast keeps the fraction; for example 3 partners gives 3 / 5932 × 100 ≈
            // 0.0506.
            PartnerRatioTop = (double)_surveyInfo.NumPartners / 5932 * 100;
            // If this division throws, the catch sets the ratio to 0. That value falls below 100,
            // so the firm gets no client points and Client Ratio goes on the weak list.
            try
            {
                EntityToPartner = _surveyInfo.TaxPayingEntities / _surveyInfo.NumPartners;
            }
            catch
            {
                EntityToPartner = 0;
            }
            // For example 12 staff and 2 partners give 6, which is above 5 (one point, strong
            // Staff Leverage) but below 10 (no second point).
            staffToPartner = _surveyInfo.NumStaff / _surveyInfo.NumPartners;
            // For example a rate of 180 with 10 staff gives 1800 per hour for the team.
            averagehourlyrevenue = _surveyInfo.AveHourlyRate * _surveyInfo.NumStaff;
            // Continuing the example, 1800 × 8 × 220 = 3,168,000 per year, which then sets the
            // server share and IT spend range below.
            averageannualrevenue = averagehourlyrevenue * 8 * 220;

            // Partners is tested first, so its label is assigned directly rather than appended;
            // both lists start out null. A firm with 3 or more partners scores; 1 or 2 lands in
            // the weak list.
            if (_surveyInfo.NumPartners > 2)
            {
                _surveyInfo.Score++;
                strongareas = "Partners";
            }
            else
            {
                weakareas = "Partners";
            }

            // Above 100 earns a point and the strong label; above 1000 earns a second point with
            // no extra label. A ratio of exactly 100 matches neither this test nor the one below,
            // so Client Ratio appears in neither list.
            if (EntityToPartner > 100)
            {
                _surveyInfo.Score++;
                if (string.IsNullOrEmpty(strongareas))
                {
                    strongareas += "Client Ratio";
                }
                else
                {
                    strongareas += ", Client Ratio";
                }
            }
            if (EntityToPartner > 1000)
            {
                _surveyInfo.Score++;
            }
            // Only ratios strictly below 100 are weak, including the 0 set by the catch above.
            if (EntityToPartner < 100)
            {
                if (string.IsNullOrEmpty(weakareas))
                {
                    weakareas += "Client Ratio";
                }
                else
                {
                    weakareas += ", Client Ratio";
                }
            }

            // The strong test is above 5 and the weak test below is 5 or less, so a ratio of
            // exactly 5 counts as weak. The extra point at 10 or more adds no label.
            if (staffToPartner > 5)
            {
                _surveyInfo.Score++;
                if (string.IsNullOrEmpty(strongareas))
                {
                    strongareas += "Staff Leverage";
                }
                else
                {
                    strongareas += ", Staff Leverage";
                }
            }
            if (staffToPartner >= 10)
            {
                _surveyInfo.Score++;
            }
            if (staffToPartner <= 5)
            {
                if (string.IsNullOrEmpty(weakareas))
                {
                    weakareas += "Staff Leverage";
                }
                else
                {
                    weakareas += ", Staff Leverage";
                }
            }

            // Only exactly zero servers scores; any positive count goes to the weak list below. A
            // negative count would satisfy neither test.
            if (_surveyInfo.NumServers == 0)
            {
                _surveyInfo.Score++;
                if (string.IsNullOrEmpty(strongareas))
                {
                    strongareas += "Cloud Readiness";
                }
                else
                {
                    strongareas += ", Cloud Readiness";
                }
            }
            if (_surveyInfo.NumServers > 0)
            {
                if (string.IsNullOrEmpty(weakareas))
                {
                    weakareas += "Cloud Readiness";
                }
                else
                {
                    weakareas += ", Cloud Readiness";
                }
            }


            // 200 is the scoring cut-off here, with 200 itself counted as strong; the Financial
            // card text uses 210 instead.
            if (_surveyInfo.AveHourlyRate >= 200)
            {
                _surveyInfo.Score++;
                if (string.IsNullOrEmpty(strongareas))
                {
                    strongareas += "Hourly Rate";
                }
                else
                {
                    strongareas += ", Hourly Rate";
                }
            }
            if (_surveyInfo.AveHourlyRate < 200)
            {
                if (string.IsNullOrEmpty(weakareas))
                {
                    weakareas += "Hourly Rate";
                }
                else
                {
                    weakareas += ", Hourly Rate";
                }
            }
            // For example 2 servers give 2 × 159960 = 319,920. The Servers card shows this as the
            // upper lifetime cost.
            serverLifetimeCost = 159960 * _surveyInfo.NumServers;
            // Divides by seven years of annual revenue. With 3,168,000 a year the divisor is
            // 22,176,000, giving 319,920 / 22,176,000 ≈ 0.014426. Because these are doubles, zero
            // annual revenue gives NaN (no servers) or infinity (some servers) rather than an
            // exception.
            servercostrev = serverLifetimeCost / (averageannualrevenue * 7);
            // Sum of the low ends of the IT, telephone and subscription ranges from the Servers
            // card text (2.5% + 0.7% + 1.2% = 4.4%); 3,168,000 gives 139,392.
            itspendlow = (averageannualrevenue * 0.025) + (averageannualrevenue * 0.007) + (averageannualrevenue * 0.012);
            // Sum of the high ends of the same three ranges (2.8% + 1.7% + 4.5% = 9%); 3,168,000
            // gives 285,120.
            itspendhigh = (averageannualrevenue * 0.028) + (averageannualrevenue * 0.017) + (averageannualrevenue * 0.045);

            // Exact, case-sensitive comparison against the two case labels that open the practice
            // management switch; any other value, including null, "None" and "Other", is weak.
            if (_surveyInfo.PracticeManagementSystem == "XPM" || _surveyInfo.PracticeManagementSystem == "CCH iFirm")
            {
                _surveyInfo.Score++;
                if (string.IsNullOrEmpty(strongareas))
                {
                    strongareas += "Practice Management";
                }
                else
                {
                    strongareas += ", Practice Management";
                }
            }
            else
            {
                if (string.IsNullOrEmpty(weakareas))
                {
                    weakareas += "Practice Management";
                }
                else
                {
                    weakareas += ", Practice Management";
                }
            }
            // Two values earn the Collaboration point; the check is case-sensitive and must match
            // the case labels in the collaboration switch for the text and the score to agree.
            if (_surveyInfo.CollaborationPlatform == "M365" || _surveyInfo.CollaborationPlatform == "GSuite")
            {
                _surveyInfo.Score++;
                if (string.IsNullOrEmpty(strongareas))
                {
                    strongareas += "Collaboration";
                }
                else
                {
                    strongareas += ", Collaboration";
                }
            }
            else
            {
                if (string.IsNullOrEmpty(weakareas))
                {
                    weakareas += "Collaboration";
                }
                else
                {
                    weakareas += ", Collaboration";
                }
            }
            // Three document management values earn the point. Each must match its switch case
            // label exactly, and anything else adds Document Management to the weak list.
            if (_surveyInfo.DocMgmtPlatform == "HubOne" || _surveyInfo.DocMgmtPlatform == "SuiteFiles" || _surveyInfo.DocMgmtPlatform == "CCH iFirm")
            {
                _surveyInfo.Score++;
                if (string.IsNullOrEmpty(strongareas))
                {
                    strongareas += "Document Management";
                }
                else
                {
                    strongareas += ", Document Management";
                }
            }
            else
            {
                if (string.IsNullOrEmpty(weakareas))
                {
                    weakareas += "Document Management";
                }
                else
                {
                    weakareas += ", Document Management";
                }
            }
        }
    }
}
