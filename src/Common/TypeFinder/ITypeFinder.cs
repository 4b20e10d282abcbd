using System.Collections.Generic;
using System.Reflection;

namespace ZalbeRio.Common.TypeFinder
{
    /// <summary>
    /// Provides information about types in the current app domain
    /// </summary>
    public interface ITypeFinder
    {
        /// <summary>
        /// Gets a list of assemblies in the current app domain that can be used for querying types
        /// </summary>
        /// <returns></returns>
        IList<Assembly> GetFilteredAssemblyList();    
    }
}
