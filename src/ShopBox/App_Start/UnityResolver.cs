/*
 * Lets Web API build objects through a Unity container. GetService and GetServices ask the
 * container and turn a ResolutionFailedException into null or an empty list. Web API reads that as
 * no registration and falls back to its own default. BeginScope wraps a child container in a new
 * resolver, and Dispose disposes whichever container that resolver holds.
 */
using System;
using System.Collections.Generic;
using System.Web.Http.Dependencies;
using Unity;
using Unity.Exceptions;

namespace ShopBox
{
    // Hands the Unity container to Web API, which asks it for each controller
    public class UnityResolver : IDependencyResolver
    {
        private IUnityContainer container;

        public UnityResolver(IUnityContainer container)
        {
            this.container = container;
        }

        public object GetService(Type serviceType)
        {
            try
            {
                return container.Resolve(serviceType);
            }
            catch (ResolutionFailedException)
            {
                return null;
            }
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            try
            {
                return container.ResolveAll(serviceType);
            }
            catch (ResolutionFailedException)
            {
                return new List<object>();
            }
        }

        public IDependencyScope BeginScope()
        {
            return new UnityResolver(container.CreateChildContainer());
        }

        public void Dispose()
        {
            container.Dispose();
        }
    }
}
