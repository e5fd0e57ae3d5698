// Stand-in for the runtime that the actions are written against, which is not to be had:
// only what the actions use.
using System;
using System.Linq;

namespace VALRELIO.Runtime.WebUI.Controllers
{
    public class PageUIController
    {
    }
}

namespace VALRELIO.Runtime.Biz.Service
{
    public interface IStronglyTypedService
    {
    }

    public static class ServiceFactory
    {
        /// <summary>
        /// Creates a new instance of the concrete class in T's assembly that implements T.
        /// </summary>
        public static T GetService<T>()
        {
            Type type = typeof(T).Assembly.GetTypes().FirstOrDefault(t => t.IsClass && !t.IsAbstract && typeof(T).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("No class implements " + typeof(T).FullName);
            return (T)Activator.CreateInstance(type);
        }
    }
}
