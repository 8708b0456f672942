/*
 * Runs at startup to set up Web API: it turns on CORS, maps routes from controller attributes,
 * registers each repository interface against its class in a Unity container, and installs that
 * container as the dependency resolver.
 */
using System.Web.Http;
using ShopBox.Models;
using Unity;

namespace ShopBox
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.EnableCors();
            config.MapHttpAttributeRoutes();

            // every ApiController takes its repository through its constructor
            var container = new UnityContainer();
            // No lifetime manager is given, so each resolve builds a new repository instance.
            container.RegisterType<IAddProduct, AddProductRepo>();
            container.RegisterType<ICreation, CreationRepo>();
            container.RegisterType<IGetInfo, GetInfoRepo>();
            container.RegisterType<ISearch, SearchRepo>();
            container.RegisterType<IShopping, ShoppingRepo>();
            container.RegisterType<ISignup, SignupRepo>();
            container.RegisterType<IWriteReview, WriteReviewRepo>();
            config.DependencyResolver = new UnityResolver(container);
        }
    }
}
