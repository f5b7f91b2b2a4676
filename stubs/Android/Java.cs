// Stand-in for Mono.Android's Java types: the base of Bitmap and View, and the namespaces that
// src/ names only in a using.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}

namespace Java.Security.Cert { class NamespaceHolder { } }
namespace Android.Animation { class NamespaceHolder { } }
namespace Android.Views.Animations { class NamespaceHolder { } }
namespace Android.Provider { class NamespaceHolder { } }
