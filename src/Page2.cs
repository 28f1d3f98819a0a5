/*
 * Renders the second survey step: one range slider and three drop-down lists, each bound to a
 * property of the injected SurveyInformation, followed by Previous and Next buttons that route to
 * page1 and summary. The slider writes on every input event, as on page1. Each select writes when
 * its selection changes, and it stores the chosen option's value attribute, which for several
 * options differs from the visible label. Leaving the page neither validates nor copies anything,
 * so the answers live only in that object.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel.DataAnnotations;

namespace QuadaNo.Pages
{
    /// <summary>
    /// Page1's Next button reaches this route through the relative path "page2".
    /// </summary>
    [Route("/page2")]
    public class Page2 : ComponentBase
    {
        [Inject]
        private NavigationManager _navman { get; set; }

        /// <summary>
        /// This is the same type page1 writes into; answers from both steps sit together only if
        /// both pages receive the same instance.
        /// </summary>
        [Inject]
        private SurveyInformation _surveyInfo { get; set; }

        /// <summary>
        /// Follows the same rules as page1: sequence numbers are literals that increase in source
        /// order, and each OpenElement is paired with a CloseElement. The Servers card nests one
        /// level deeper than the others, and only that card has a footer; the select cards show
        /// their current choice in the select itself. When adding or moving a card, count opens
        /// against closes, because the nesting follows these calls and not the indentation.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Outer card, closed by the final CloseElement of the method, so the navigation footer
            // sits inside it.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card");
            builder.AddMarkupContent(2, "<div class=\"card-header\"><h3>Technology Basics</h3></div>\n    ");
            // Card body holding the four question cards; it is closed just after the Document
            // Management card.
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "card-body");
            builder.AddMarkupContent(5, "<p>\n            Please enter some basic information about your technology systems so we might\n            benchmark your spend\n        </p>\n        ");

            // Servers
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "card card-tt");
            builder.AddMarkupContent(8, "<div class=\"card-header\"><h4>Servers</h4></div>\n            ");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "card-body");
            // This extra wrapper around the label, slider and hint has no counterpart in page1's
            // cards. It is closed before the card body, which is why this card has one more
            // CloseElement than the others.
            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "class", "sliderwrap");
            builder.AddMarkupContent(13, "<label class=\"userselect\">Number of Servers</label>\n                    ");
            builder.OpenElement(14, "div");
            builder.AddAttribute(15, "class", "slidecontainer");
            builder.OpenElement(16, "input");
            builder.AddAttribute(17, "type", "range");
            // The slider can only send whole numbers from 0 to 100; NumServers itself is not
            // range-checked here.
            builder.AddAttribute(18, "min", "0");
            builder.AddAttribute(19, "max", "100");
            builder.AddAttribute(20, "step", "1");
            builder.AddAttribute(21, "class", "column slider");
            builder.AddAttribute(22, "value", BindConverter.FormatValue(_surveyInfo.NumServers));
            // Parses the input's string to int and sets NumServers on each step of a drag. Because
            // this component is the receiver, it re-renders afterwards and the footer shows the
            // new count.
            builder.AddAttribute(23, "oninput", EventCallback.Factory.CreateBinder(this, (int value) => _surveyInfo.NumServers = value, _surveyInfo.NumServers));
            // Tells the renderer this handler changes "value", so a re-render during a drag
            // doesn't push a stale value back to the thumb.
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(24, "\n                    ");
            builder.AddMarkupContent(25, "<p><i>This is the number of Servers either on premises or cloud hosted.</i></p>");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(26, "\n            ");
            builder.OpenElement(27, "div");
            builder.AddAttribute(28, "class", "card-footer");
            // Shows the bare number, for example "12", with no unit text after it.
            builder.AddContent(29, _surveyInfo.NumServers);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(30, "\n        <p></p>\n        ");

            // Practice Management
            builder.OpenElement(31, "div");
            builder.AddAttribute(32, "class", "card card-tt");
            builder.AddMarkupContent(33, "<div class=\"card-header\"><h4>Practice Management</h4></div>\n            ");
            builder.OpenElement(34, "div");
            builder.AddAttribute(35, "class", "card-body");
            builder.AddMarkupContent(36, "<label class=\"userselect\">Practice Management System</label>\n                   ");
            // The select's value comes from the property. When that property is null or matches no
            // option's value, the browser shows the first option, but nothing is written back
            // until the user changes the selection. Picking that first displayed option raises no
            // change event, so the property can stay unset while a choice appears on screen.
            builder.OpenElement(37, "select");
            builder.AddAttribute(38, "class", "form-select");
            builder.AddAttribute(39, "aria-label", "Practice Management System");
            builder.AddAttribute(40, "value", BindConverter.FormatValue(_surveyInfo.PracticeManagementSystem));
            // onchange fires once a selection is committed, not while the user browses the list.
            // The string binder stores the chosen option's value attribute unchanged, not its
            // label; for the first option here the two strings differ, so code reading this
            // property must compare against the value strings.
            builder.AddAttribute(41, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => _surveyInfo.PracticeManagementSystem = value, _surveyInfo.PracticeManagementSystem));
            // Marks this handler as the one that changes "value", which keeps the renderer's
            // record in line with the option the browser already shows.
            builder.SetUpdatesAttributeName("value");
            builder.OpenElement(42, "option");
            builder.AddAttribute(43, "value", "XPM");
            builder.AddContent(44, "Xero Practice Manager");
            builder.CloseElement();
            builder.AddMarkupContent(45, "\n                       ");
            builder.OpenElement(46, "option");
            // Four value strings in this list also appear in the Document Management list. The two
            // lists feed separate properties, so the same string in both only means the same name
            // was chosen for both questions.
            builder.AddAttribute(47, "value", "MYOB");
            builder.AddContent(48, "MYOB");
            builder.CloseElement();
            builder.AddMarkupContent(49, "\n                       ");
            builder.OpenElement(50, "option");
            builder.AddAttribute(51, "value", "Handisoft");
            builder.AddContent(52, "Handisoft");
            builder.CloseElement();
            builder.AddMarkupContent(53, "\n                       ");
            builder.OpenElement(54, "option");
            builder.AddAttribute(55, "value", "APS");
            builder.AddContent(56, "APS");
            builder.CloseElement();
            builder.AddMarkupContent(57, "\n                       ");
            builder.OpenElement(58, "option");
            builder.AddAttribute(59, "value", "CCH iFirm");
            builder.AddContent(60, "CCH iFirm");
            builder.CloseElement();
            builder.AddMarkupContent(61, "\n                       ");
            builder.OpenElement(62, "option");
            builder.AddAttribute(63, "value", "Karbon");
            builder.AddContent(64, "Karbon");
            builder.CloseElement();
            builder.AddMarkupContent(65, "\n                       ");
            builder.OpenElement(66, "option");
            builder.AddAttribute(67, "value", "Reckon Elite");
            builder.AddContent(68, "Reckon Elite");
            builder.CloseElement();
            builder.AddMarkupContent(69, "\n                       ");
            builder.OpenElement(70, "option");
            // Stored as the literal string "None". The other two lists use the same value, so one
            // test for "None" works on each of the three properties.
            builder.AddAttribute(71, "value", "None");
            builder.AddContent(72, "None");
            builder.CloseElement();
            builder.AddMarkupContent(73, "\n                       ");
            builder.OpenElement(74, "option");
            // No free-text field accompanies "Other", so only that word is recorded, not the name
            // of the system.
            builder.AddAttribute(75, "value", "Other");
            builder.AddContent(76, "Other");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(77, "\n    \n                ");
            builder.AddMarkupContent(78, "<p><i>This is the system you use to manage invoices, clients, billing and activities.</i></p>");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(79, "\n        <p></p>\n        ");

            // Collaboration
            builder.OpenElement(80, "div");
            builder.AddAttribute(81, "class", "card card-tt");
            builder.AddMarkupContent(82, "<div class=\"card-header\"><h4>Collaboration</h4></div>\n            ");
            builder.OpenElement(83, "div");
            builder.AddAttribute(84, "class", "card-body");
            builder.AddMarkupContent(85, "<label class=\"userselect\">Core Collaboration Platform</label>\n                    ");
            builder.OpenElement(86, "select");
            builder.AddAttribute(87, "class", "form-select");
            builder.AddAttribute(88, "aria-label", "Collaboration Platform");
            // Same select binding as Practice Management: a null or unmatched value shows the
            // first option without storing it.
            builder.AddAttribute(89, "value", BindConverter.FormatValue(_surveyInfo.CollaborationPlatform));
            // Writes CollaborationPlatform when the selection changes, storing the option's value
            // attribute.
            builder.AddAttribute(90, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => _surveyInfo.CollaborationPlatform = value, _surveyInfo.CollaborationPlatform));
            builder.SetUpdatesAttributeName("value");
            builder.OpenElement(91, "option");
            // In this list the value differs from the label for the first option and for the third
            // through sixth options; only the value reaches CollaborationPlatform.
            builder.AddAttribute(92, "value", "M365");
            builder.AddContent(93, "Microsoft 365");
            builder.CloseElement();
            builder.AddMarkupContent(94, "\n                        ");
            builder.OpenElement(95, "option");
            builder.AddAttribute(96, "value", "GSuite");
            builder.AddContent(97, "GSuite");
            builder.CloseElement();
            builder.AddMarkupContent(98, "\n                        ");
            builder.OpenElement(99, "option");
            builder.AddAttribute(100, "value", "Exchange");
            builder.AddContent(101, "Microsoft Exchange");
            builder.CloseElement();
            builder.AddMarkupContent(102, "\n                        ");
            builder.OpenElement(103, "option");
            builder.AddAttribute(104, "value", "ISPMail");
            builder.AddContent(105, "ISP Mail e.g. Bigpond");
            builder.CloseElement();
            builder.AddMarkupContent(106, "\n                        ");
            builder.OpenElement(107, "option");
            // Label and value here differ only in letter case. String equality in .NET is
            // case-sensitive by default, so comparisons must match the stored casing.
            builder.AddAttribute(108, "value", "GMail");
            builder.AddContent(109, "Gmail");
            builder.CloseElement();
            builder.AddMarkupContent(110, "\n                        ");
            builder.OpenElement(111, "option");
            builder.AddAttribute(112, "value", "Live");
            builder.AddContent(113, "Outlook.com");
            builder.CloseElement();
            builder.AddMarkupContent(114, "\n                        ");
            builder.OpenElement(115, "option");
            builder.AddAttribute(116, "value", "Zimbra");
            builder.AddContent(117, "Zimbra");
            builder.CloseElement();
            builder.AddMarkupContent(118, "\n                        ");
            builder.OpenElement(119, "option");
            builder.AddAttribute(120, "value", "None");
            builder.AddContent(121, "None");
            builder.CloseElement();
            builder.AddMarkupContent(122, "\n                        ");
            builder.OpenElement(123, "option");
            builder.AddAttribute(124, "value", "Other");
            builder.AddContent(125, "Other");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(126, "\n                    ");
            builder.AddMarkupContent(127, "<p><i>This is the system you use to do email, collaboration, document sharing and more.</i></p>");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(128, "\n        <p></p>\n        ");

            // Document Management
            builder.OpenElement(129, "div");
            builder.AddAttribute(130, "class", "card card-tt");
            builder.AddMarkupContent(131, "<div class=\"card-header\"><h4>Document Management</h4></div>\n            ");
            builder.OpenElement(132, "div");
            builder.AddAttribute(133, "class", "card-body");
            builder.AddMarkupContent(134, "<label class=\"userselect\">Document Management</label>\n                ");
            builder.OpenElement(135, "select");
            builder.AddAttribute(136, "class", "form-select");
            builder.AddAttribute(137, "aria-label", "Document Management");
            builder.AddAttribute(138, "value", BindConverter.FormatValue(_surveyInfo.DocMgmtPlatform));
            // Writes DocMgmtPlatform on change. This list has 16 options, the most of the three,
            // all as one flat list with no grouping.
            builder.AddAttribute(139, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => _surveyInfo.DocMgmtPlatform = value, _surveyInfo.DocMgmtPlatform));
            builder.SetUpdatesAttributeName("value");
            builder.OpenElement(140, "option");
            builder.AddAttribute(141, "value", "HubOne");
            builder.AddContent(142, "HubOne");
            builder.CloseElement();
            builder.AddMarkupContent(143, "\n                    ");
            builder.OpenElement(144, "option");
            // This value and the value on the ninth option differ only in their last letter, so
            // comparisons must use the whole string.
            builder.AddAttribute(145, "value", "HNOP");
            builder.AddContent(146, "How Now On Premises");
            builder.CloseElement();
            builder.AddMarkupContent(147, "\n                    ");
            builder.OpenElement(148, "option");
            builder.AddAttribute(149, "value", "MYOB");
            builder.AddContent(150, "MYOB");
            builder.CloseElement();
            builder.AddMarkupContent(151, "\n                    ");
            builder.OpenElement(152, "option");
            builder.AddAttribute(153, "value", "DropBox");
            builder.AddContent(154, "DropBox");
            builder.CloseElement();
            builder.AddMarkupContent(155, "\n                    ");
            builder.OpenElement(156, "option");
            builder.AddAttribute(157, "value", "SuiteFiles");
            builder.AddContent(158, "Suite Files");
            builder.CloseElement();
            builder.AddMarkupContent(159, "\n                    ");
            builder.OpenElement(160, "option");
            builder.AddAttribute(161, "value", "Handisoft");
            builder.AddContent(162, "Handisoft");
            builder.CloseElement();
            builder.AddMarkupContent(163, "\n                    ");
            builder.OpenElement(164, "option");
            builder.AddAttribute(165, "value", "Sharepoint");
            builder.AddContent(166, "Sharepoint");
            builder.CloseElement();
            builder.AddMarkupContent(167, "\n                    ");
            builder.OpenElement(168, "option");
            builder.AddAttribute(169, "value", "None");
            // The label carries a trailing space, but the stored value is "None" without it,
            // because the binder takes the value attribute and not the text.
            builder.AddContent(170, "None ");
            builder.CloseElement();
            builder.AddMarkupContent(171, "\n                    ");
            builder.OpenElement(172, "option");
            builder.AddAttribute(173, "value", "HNOO");
            builder.AddContent(174, "How Now Online");
            builder.CloseElement();
            builder.AddMarkupContent(175, "\n                    ");
            builder.OpenElement(176, "option");
            builder.AddAttribute(177, "value", "GDrive");
            builder.AddContent(178, "Google Drive");
            builder.CloseElement();
            builder.AddMarkupContent(179, "\n                    ");
            builder.OpenElement(180, "option");
            builder.AddAttribute(181, "value", "APS");
            builder.AddContent(182, "APS");
            builder.CloseElement();
            builder.AddMarkupContent(183, "\n                    ");
            builder.OpenElement(184, "option");
            builder.AddAttribute(185, "value", "Box");
            builder.AddContent(186, "Box");
            builder.CloseElement();
            builder.AddMarkupContent(187, "\n                    ");
            builder.OpenElement(188, "option");
            builder.AddAttribute(189, "value", "CCH iFirm");
            builder.AddContent(190, "CCH iFirm");
            builder.CloseElement();
            builder.AddMarkupContent(191, "\n                    ");
            builder.OpenElement(192, "option");
            builder.AddAttribute(193, "value", "FYIDocs");
            builder.AddContent(194, "FYI Docs");
            builder.CloseElement();
            builder.AddMarkupContent(195, "\n                    ");
            builder.OpenElement(196, "option");
            builder.AddAttribute(197, "value", "Nimbus");
            builder.AddContent(198, "Nimbus");
            builder.CloseElement();
            builder.AddMarkupContent(199, "\n                    ");
            builder.OpenElement(200, "option");
            builder.AddAttribute(201, "value", "Interwoven");
            builder.AddContent(202, "Interwoven");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(203, "\n                ");
            builder.AddMarkupContent(204, "<p><i>This is the system you use to create, store and find documents.</i></p>");
            builder.CloseElement();
            builder.CloseElement();
            // Closes the outer card body, so the navigation footer comes after all the question
            // cards rather than inside one.
            builder.CloseElement();
            builder.AddMarkupContent(205, "\n    ");

            // Navigation
            builder.OpenElement(206, "div");
            builder.AddAttribute(207, "class", "card-footer");
            builder.OpenElement(208, "button");
            builder.AddAttribute(209, "class", "btn btn-outline-primary");
            // The parameterless handler is wrapped for MouseEventArgs, so the click details are
            // ignored, and the component re-renders after it runs.
            builder.AddAttribute(210, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onPrevious));
            builder.AddContent(211, "Previous");
            builder.CloseElement();
            builder.AddMarkupContent(212, "\n        ");
            builder.OpenElement(213, "button");
            builder.AddAttribute(214, "class", "btn btn-outline-primary");
            builder.AddAttribute(215, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onNext));
            builder.AddContent(216, "Next");
            builder.CloseElement();
            builder.CloseElement();
            // Closes the outer card opened at the start; unlike page1, no markup follows it.
            builder.CloseElement();
        }

        private void onPrevious()
        {
            // Returns through the relative path to page1's route. The selects and the slider have
            // already written their values, so nothing needs saving first.
            _navman.NavigateTo("page1", forceLoad: false);
        }

        private void onNext()
        {
            // Moves on by client-side routing to the relative path "summary". forceLoad: false
            // keeps the app running, so the answers in the injected object are still in memory
            // after the move.
            _navman.NavigateTo("summary", forceLoad: false);
        }
    }
}
