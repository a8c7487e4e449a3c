/*
 * Builds the application-wide Unity container once at start-up, mapping each service interface to
 * its PostgreSQL-backed class; basePage later fills page dependencies from this static container.
 */
using System;
using System.Web;
using Unity;
using tsbPayeeGroupDataT.Interface.Service;
using tsbPayeeGroupDataT.Service;
using tsbPayeeGroupNameT.Interface.Service;
using tsbPayeeGroupNameT.Service;
using tsbPayeeT.Interface.Service;
using tsbPayeeT.Service;

namespace tsbPayeeGroupDataT.Web
{
    public class Global : HttpApplication
    {
        /// <summary>
        /// 頁面的服務由此容器注入
        /// </summary>
        public static IUnityContainer Container { get; private set; }

        protected void Application_Start(object sender, EventArgs e)
        {
            // Registered without a lifetime manager, so each resolve or BuildUp gets a new service
            // instance.
            Container = new UnityContainer()
                .RegisterType<ItsbPayeeGroupNameService, tsbPayeeGroupNameService>()
                .RegisterType<ItsbPayeeService, tsbPayeeService>()
                .RegisterType<ItsbPayeeGroupDataService, tsbPayeeGroupDataService>();
        }
    }
}
