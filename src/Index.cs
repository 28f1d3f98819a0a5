/*
 * Renders the landing card with static markup for the header and body and a single Start button.
 * Clicking the button sends the browser to the first survey page through the injected
 * NavigationManager.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace QuadaNo.Pages
{
    /// <summary>
    /// The site root, where Page1's Home and ThankYou's Return to Start lead. Its Start button
    /// opens the first survey page.
    /// </summary>
    [Route("/")]
    public class Index : ComponentBase
    {
        [Inject]
        private NavigationManager _navman { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card");
            builder.AddMarkupContent(2, "<div class=\"card-header\"><h3>Benchmark your firm</h3></div>\n    ");
            builder.AddMarkupContent(3, "<div class=\"card-body\"><p>Answer a few questions about your firm and its technology, and we will score you out of 10 against your peers and explain where you can improve.</p></div>\n    ");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "card-footer");
            builder.OpenElement(6, "button");
            builder.AddAttribute(7, "class", "btn btn-outline-primary");
            // The callback is bound to this component, so the framework re-renders it after onNext
            // runs.
            builder.AddAttribute(8, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, onNext));
            builder.AddContent(9, "Start");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void onNext()
        {
            // The relative path resolves against the app's base address. With forceLoad false,
            // navigation stays inside the running app, so the singleton SurveyInformation and its
            // answers survive. A full reload would start a fresh app.
            _navman.NavigateTo("page1", forceLoad: false);
        }
    }
}
