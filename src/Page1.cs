/*
 * Renders four range sliders that read from and write straight into the injected SurveyInformation
 * object, with Home and Next buttons beneath them. BuildRenderTree nests one card per question
 * inside an outer card. Each slider's binder sets its property on every input event, the component
 * re-renders, and the card footer echoes the new value. The page keeps no state of its own, so
 * entries survive a move to page2 and back only while the injector gives both pages the same
 * SurveyInformation instance.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel.DataAnnotations;


namespace QuadaNo.Pages
{
    /// <summary>
    /// Page2's Previous button reaches this route through the relative path "page1", which is
    /// resolved against the app's base URI.
    /// </summary>
    [Route("/page1")]
    public class Page1 : ComponentBase
    {
        [Inject]
        private NavigationManager _navman { get; set; }

        /// <summary>
        /// Every value shown or edited here lives on this object; nothing is copied into fields of
        /// the component.
        /// </summary>
        [Inject]
        private SurveyInformation _surveyInfo { get; set; }

        /// <summary>
        /// Each integer passed to a frame call is a sequence number the renderer uses to match
        /// frames between renders, so the numbers must stay literals that are unique and increase
        /// in source order; CloseElement and SetUpdatesAttributeName take none. Every OpenElement
        /// needs a matching CloseElement, and the nesting follows the order of those calls, not the
        /// indentation.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Outer card; it is closed only at the very end, so the navigation footer sits inside
            // it.
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card");
            builder.AddMarkupContent(2, "<div class=\"card-header\"><h3>About your business</h3></div>\n    ");
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "card-body");
            // AddMarkupContent emits its string as raw HTML rather than escaped text, which is why
            // it is used only for fixed fragments.
            builder.AddMarkupContent(5, "<p>\n            Please enter some basic information about your firm, so we can\n            commence to benchmark you amoungst your peers\n        </p>\n        ");

            // Partners
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "card card-tt");
            builder.AddMarkupContent(8, "<div class=\"card-header\"><h4>Partners</h4></div>\n            ");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "card-body");
            builder.AddMarkupContent(11, "<label class=\"userselect\">Number of Partners</label>\n                <p></p>\n                ");
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "slidecontainer");
            // The slider can only send whole numbers from 1 to 20. The property itself is not
            // range-checked, so a value outside that span set elsewhere still shows in the footer
            // while the thumb sits at the nearer end.
            builder.OpenElement(14, "input");
            builder.AddAttribute(15, "type", "range");
            builder.AddAttribute(16, "min", "1");
            builder.AddAttribute(17, "max", "20");
            builder.AddAttribute(18, "step", "1");
            builder.AddAttribute(19, "class", "column slider");
            builder.AddAttribute(20, "value", BindConverter.FormatValue(_surveyInfo.NumPartners));
            // oninput fires on every step of a drag, not just on release. The binder parses the
            // event's string to int before calling the setter. Because this component is the
            // receiver, ComponentBase re-renders afterwards, which keeps the footer in step with
            // the thumb.
            builder.AddAttribute(21, "oninput", EventCallback.Factory.CreateBinder(this, (int value) => _surveyInfo.NumPartners = value, _surveyInfo.NumPartners));
            // Marks this handler as the one that changes "value", so the renderer keeps its record
            // of that attribute in line with what the browser already shows, and a re-render
            // during a drag doesn't reset the thumb.
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(22, "\n                ");
            builder.AddMarkupContent(23, "<p><i>This is the number of Partners in your firm.</i></p>");
            builder.CloseElement();
            builder.AddMarkupContent(24, "\n            ");
            builder.OpenElement(25, "div");
            builder.AddAttribute(26, "class", "card-footer");
            // With the slider at 7, this frame and the markup after it render "7 Partners".
            builder.AddContent(27, _surveyInfo.NumPartners);
            builder.AddMarkupContent(28, " Partners\n            ");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(29, "\n        <p></p>\n        ");

            // Clients
            builder.OpenElement(30, "div");
            builder.AddAttribute(31, "class", "card card-tt");
            builder.AddMarkupContent(32, "<div class=\"card-header\"><h4>Clients</h4></div>\n            ");
            builder.OpenElement(33, "div");
            builder.AddAttribute(34, "class", "card-body");
            builder.AddMarkupContent(35, "<label class=\"userselect\">Number of Tax Paying Entities</label>\n\n                <p></p>\n                ");
            builder.OpenElement(36, "div");
            builder.AddAttribute(37, "class", "slidecontainer");
            builder.OpenElement(38, "input");
            builder.AddAttribute(39, "type", "range");
            builder.AddAttribute(40, "min", "1");
            builder.AddAttribute(41, "max", "10000");
            builder.AddAttribute(42, "step", "1");
            builder.AddAttribute(43, "class", "column slider");
            builder.AddAttribute(44, "value", BindConverter.FormatValue(_surveyInfo.TaxPayingEntities));
            builder.AddAttribute(45, "oninput", EventCallback.Factory.CreateBinder(this, (int value) => _surveyInfo.TaxPayingEntities = value, _surveyInfo.TaxPayingEntities));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(46, "\n                ");
            builder.AddMarkupContent(47, "<p><i>Tax Paying Entities are individuals, trusts, super funds and companies which have a unique tax file number and use your firm for accounting.</i></p>");
            builder.CloseElement();
            builder.AddMarkupContent(48, "\n            ");
            builder.OpenElement(49, "div");
            builder.AddAttribute(50, "class", "card-footer");
            builder.AddContent(51, _surveyInfo.TaxPayingEntities);
            builder.AddMarkupContent(52, " Clients\n            ");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(53, "\n        <p></p>\n        ");

            // Staff
            builder.OpenElement(54, "div");
            builder.AddAttribute(55, "class", "card card-tt");
            builder.AddMarkupContent(56, "<div class=\"card-header\"><h4>Staff</h4></div>\n            ");
            builder.OpenElement(57, "div");
            builder.AddAttribute(58, "class", "card-body");
            builder.AddMarkupContent(59, "<label class=\"userselect\">Number of Staff</label>\n                <p></p>\n                ");
            builder.OpenElement(60, "div");
            builder.AddAttribute(61, "class", "slidecontainer");
            builder.OpenElement(62, "input");
            builder.AddAttribute(63, "type", "range");
            // Starts at 0, unlike the Partners and Clients sliders, so a firm can report no staff.
            builder.AddAttribute(64, "min", "0");
            builder.AddAttribute(65, "max", "200");
            builder.AddAttribute(66, "step", "1");
            builder.AddAttribute(67, "class", "column slider");
            builder.AddAttribute(68, "value", BindConverter.FormatValue(_surveyInfo.NumStaff));
            builder.AddAttribute(69, "oninput", EventCallback.Factory.CreateBinder(this, (int value) => _surveyInfo.NumStaff = value, _surveyInfo.NumStaff));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(70, "\n                ");
            builder.AddMarkupContent(71, "<p><i>This is the number of billable or non-billable staff in the firm.</i></p>");
            builder.CloseElement();
            builder.AddMarkupContent(72, "\n            ");
            builder.OpenElement(73, "div");
            builder.AddAttribute(74, "class", "card-footer");
            builder.AddContent(75, _surveyInfo.NumStaff);
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(76, "\n        <p></p>\n        ");

            // Financial
            builder.OpenElement(77, "div");
            builder.AddAttribute(78, "class", "card card-tt");
            builder.AddMarkupContent(79, "<div class=\"card-header\"><h4>Financial</h4></div>\n            ");
            builder.OpenElement(80, "div");
            builder.AddAttribute(81, "class", "card-body");
            builder.AddMarkupContent(82, "<p>Average Hourly Rate</p>\n                ");
            builder.OpenElement(83, "div");
            builder.AddAttribute(84, "class", "slidecontainer");
            builder.OpenElement(85, "input");
            builder.AddAttribute(86, "type", "range");
            builder.AddAttribute(87, "min", "0");
            builder.AddAttribute(88, "max", "2000");
            builder.AddAttribute(89, "step", "1");
            builder.AddAttribute(90, "class", "column slider");
            builder.AddAttribute(91, "value", BindConverter.FormatValue(_surveyInfo.AveHourlyRate));
            // The property is a double, so the binder parses the string as a double; with step 1
            // the slider itself only yields whole amounts.
            builder.AddAttribute(92, "oninput", EventCallback.Factory.CreateBinder(this, (double value) => _surveyInfo.AveHourlyRate = value, _surveyInfo.AveHourlyRate));
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(93, "\n                ");
            builder.AddMarkupContent(94, "<p><i>Average Hourly Rate is the total revenue for a month divided by the total available billable hours</i></p>");
            builder.CloseElement();
            builder.AddMarkupContent(95, "\n            ");
            builder.OpenElement(96, "div");
            builder.AddAttribute(97, "class", "card-footer");
            // "C0" is the currency format with no decimals in the current culture, and it rounds
            // any fraction: 150.4 shows as 150 with that culture's currency symbol.
            builder.AddContent(98, _surveyInfo.AveHourlyRate.ToString("C0"));
            builder.CloseElement();
            builder.CloseElement();
            // Closes the card body opened near the top, so the navigation footer below is its
            // sibling and not part of the Financial card.
            builder.CloseElement();
            builder.AddMarkupContent(99, "\n    ");

            // Navigation
            builder.OpenElement(100, "div");
            builder.AddAttribute(101, "class", "card-footer");
            builder.OpenElement(102, "button");
            builder.AddAttribute(103, "class", "btn btn-outline-primary");
            // The parameterless handler is wrapped for MouseEventArgs, so the click details are
            // discarded; as with the binders, the component re-renders after it runs.
            builder.AddAttribute(104, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onPrevious));
            builder.AddContent(105, "Home");
            builder.CloseElement();
            builder.AddMarkupContent(106, "\n        ");
            builder.OpenElement(107, "button");
            builder.AddAttribute(108, "class", "btn btn-outline-primary");
            builder.AddAttribute(109, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onNext));
            builder.AddContent(110, "Next");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(111, "\n\n<style></style>");
        }

        /// <summary>
        /// forceLoad: false routes on the client and keeps the running app and its injected
        /// services; true would reload from the server.
        /// </summary>
        private void onPrevious()
        {
            _navman.NavigateTo("/", forceLoad: false);
        }

        private void onNext()
        {
                // Nothing is validated or saved here, because each slider already wrote its value
                // while it moved.
                _navman.NavigateTo("page2", forceLoad: false);
        }

    }
}
