using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Resources;

namespace CyleNix
{
    /// <summary>
    /// A ComponentResourceManager that reads a form's or control's resources for every culture
    /// from the program's own assembly ("CyleNix.Form1.de.resources" next to
    /// "CyleNix.Form1.resources"), so the translations need no satellite assemblies. Cultures it
    /// does not hold fall back as usual, ending at the neutral resources.
    /// </summary>
    internal class SingleAssemblyComponentResourceManager : ComponentResourceManager
    {
        private readonly Type _contextTypeInfo;

        public SingleAssemblyComponentResourceManager(Type t) : base(t)
        {
            _contextTypeInfo = t;
        }

        protected override ResourceSet InternalGetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents)
        {
            ResourceSet rs = (ResourceSet)ResourceSets[culture];
            if (rs == null)
            {
                Stream store = null;
                if (!culture.Equals(CultureInfo.InvariantCulture))
                {
                    store = MainAssembly.GetManifestResourceStream(_contextTypeInfo, GetResourceFileName(culture));
                }
                if (store == null)
                {
                    return base.InternalGetResourceSet(culture, createIfNotExists, tryParents);
                }
                rs = new ResourceSet(store);
                ResourceSets[culture] = rs;
            }
            return rs;
        }
    }
}
