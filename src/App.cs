/*
 * Builds the root render tree by hand. A Router scans this assembly for routed components, renders
 * the matched page and shows a fixed message when no route matches.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;

namespace QuadaNo
{
    /// <summary>
    /// The root component: routes to the pages by their [Route] attributes.
    /// </summary>
    public class App : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Router>(0);
            builder.AddAttribute(1, "AppAssembly", typeof(App).Assembly);
            // Found receives the matched route's data and hands it to RouteView, which creates
            // that page component and sets its route parameters.
            builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => b =>
            {
                b.OpenComponent<RouteView>(3);
                b.AddAttribute(4, "RouteData", routeData);
                b.CloseComponent();
            }));
            builder.AddAttribute(5, "NotFound", (RenderFragment)(b => b.AddMarkupContent(6, "<p>Sorry, there's nothing at this address.</p>")));
            builder.CloseComponent();
        }
    }
}
