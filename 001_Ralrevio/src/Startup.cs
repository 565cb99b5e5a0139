using Microsoft.Owin;
using Owin;

[assembly: OwinStartup(typeof(Ralrevio.Startup))]

namespace Ralrevio
{
    /// <summary>Serves the SignalR hubs (OnlineHub) at /signalr.</summary>
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            app.Use(typeof(Stubs.MonoResponseFlush));
            app.MapSignalR();
        }
    }
}
