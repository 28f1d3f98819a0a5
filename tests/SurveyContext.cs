/*
 * Gives each test a bUnit context with the services the pages inject, a fixed culture and a helper
 * that renders the whole app at a chosen address.
 */
using System.Globalization;
using System.Net.Http;
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;

namespace QuadaNo.Tests
{
    /// <summary>
    /// Registers what Program registers: one SurveyInformation for the session and an HttpClient.
    /// </summary>
    public abstract class SurveyContext : BunitContext
    {
        protected readonly SurveyInformation Survey = new SurveyInformation();

        protected SurveyContext()
        {
            // Pins en-AU so currency signs and thousands separators in asserted text such as
            // $10,000 don't vary with the machine's culture.
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-AU");
            Services.AddSingleton(Survey);
            Services.AddSingleton(new HttpClient());
        }

        protected NavigationManager Nav => Services.GetRequiredService<NavigationManager>();

        protected IRenderedComponent<App> RenderAt(string uri)
        {
            // Navigation has to come first, because the Router reads the current address when App
            // renders.
            Nav.NavigateTo(uri);
            return Render<App>();
        }
    }
}
