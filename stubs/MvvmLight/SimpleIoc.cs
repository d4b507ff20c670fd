// Stand-in for GalaSoft.MvvmLight.Ioc.SimpleIoc (MvvmLightLibs is not served here).
using CommonServiceLocator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalaSoft.MvvmLight.Ioc
{
    public class SimpleIoc : ServiceLocatorImplBase
    {
        public static SimpleIoc Default { get; } = new SimpleIoc();

        /* One registration a type: the class to build and the instance built for it */
        private class Registration
        {
            public Type Class;
            public object Instance;
        }

        private readonly Dictionary<Type, Registration> _registrations = new Dictionary<Type, Registration>();

        public void Register<TInterface, TClass>() where TClass : TInterface
        {
            _registrations[typeof(TInterface)] = new Registration { Class = typeof(TClass) };
        }

        public void Register<TClass>()
        {
            Register<TClass, TClass>();
        }

        public void Unregister<TClass>()
        {
            _registrations.Remove(typeof(TClass));
        }

        /* An instance built while its registration was replaced stays with the old one */
        protected override object DoGetInstance(Type serviceType, string key)
        {
            // The key is ignored here, unlike SimpleIoc, which keeps a separate instance for each
            // key.
            var registration = _registrations[serviceType];
            if (registration.Instance == null)
            {
                var constructor = registration.Class.GetConstructors().Single();
                var parameters = constructor.GetParameters().Select(parameter => DoGetInstance(parameter.ParameterType, null));
                registration.Instance = constructor.Invoke(parameters.ToArray());
            }
            return registration.Instance;
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return new[] { DoGetInstance(serviceType, null) };
        }
    }
}
