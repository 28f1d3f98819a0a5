/*
 * Renders a fixed thank-you page shown after a help request, reachable by either route. The page
 * is one static block of markup with no parameters, state or event handlers, so every visit
 * produces the same output. Two services are injected when the component is created.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Net.Http;

namespace QuadaNo.Pages
{
    /// <summary>
    /// Navigating to /thankyou or /GetHelp renders this component. Each route must stay unique
    /// among the app's pages.
    /// </summary>
    [Route("/thankyou")]
    [Route("/GetHelp")]
    public class ThankYou : ComponentBase
    {
        /// <summary>
        /// Filled by the dependency injection container when the component is created; if no
        /// service of this type is registered, creating the component throws.
        /// </summary>
        [Inject]
        private SurveyInformation _surveyInfo { get; set; }

        /// <summary>
        /// Set by the framework through the private setter, since injection works on non-public
        /// properties as well as public ones.
        /// </summary>
        [Inject]
        private HttpClient Http { get; set; }

        /// <summary>
        /// Builds the render tree directly instead of through Razor markup; with no conditional
        /// content, the tree is identical on every render.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence number 0 identifies this single frame for diffing. The string is inserted
            // as raw HTML without encoding, so its quotes are escaped only for C#. Every external
            // link uses target=_blank to open in a new tab, while the footer button stays in the
            // app at the root path.
            builder.AddMarkupContent(0,
                "<div class=\"card\"><div class=\"card-header\"><h3>Thank You!</h3></div>\n" +
                "    <div class=\"card-body\"><p>Thanks for requesting help. One of our team members will respond to you shortly.</p>\n" +
                "        <p>In the meantime, here are some resources to help you:</p>\n" +
                "        <ul><li><strong><a href=\"https://videos.example/company-channel\" target=\"_blank\">CyreTra Youtube Channel</a></strong> - Visit the Cyretra youtube channel to get an idea of what we're up to, view our weekly video and see more information about us.</li>\n" +
                "            <li><strong><a href=\"https://www.company.example\" target=\"_blank\">CyreTra Website</a></strong> - Visit the CyreTra Website to see what we are all about.</li>\n" +
                "            <li><strong><a href=\"https://www.product.example\" target=\"_blank\">SollaRo Website</a></strong> - Visit the SollaRo Website to get a view of our leading Document Management Solution</li>\n" +
                "            <li><strong><a href=\"https://videos.example/product-channel\" target=\"_blank\">SollaRo YouTube Channel</a></strong>- The SollaRo Youtube Channel contains hours of video content about Our Document Management Solutions</li>\n" +
                "            <li><strong><a href=\"https://podcast.example/fireside-chat\" target=\"_blank\">Accounting Technology Fireside Chat Podcast</a></strong> - Check out our weekly podcast on all things Accounting Technology</li></ul>\n" +
                "        <p></p>\n" +
                "        <p>Finally, you can <a href=\"https://calendar.example/bookings/\" target=\"_blank\">book a meeting</a> with one of our team to discuss your environment.</p></div>\n" +
                "    <div class=\"card-footer\"><a class=\"btn btn-outline-primary\" href=\"/\">Return to Start</a></div></div>");
        }
    }
}
