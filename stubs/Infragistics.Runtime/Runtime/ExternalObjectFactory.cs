// Stand-in for the library runtime's wrapper factory: tables that map a core object's type to
// the factory of its native or Xamarin.Forms wrapper (and back), filled by the registration
// classes of the native views and the Xamarin.Forms control, and the look-ups that the scheduler makes through them.
using System;
using System.Collections.Generic;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// A mediator that keeps a Xamarin.Forms element and its native object in step.
    /// </summary>
    public interface IXFMediator
    {
        void SetSource(object source);
    }

    public static class ExternalObjectFactory
    {
        /// <summary>Core type -> factory of its native wrapper (argument: the core object).</summary>
        public static readonly IDictionary<Type, Func<object, object>> NativeTable = new Dictionary<Type, Func<object, object>>();

        /// <summary>Core type -> factory of its Xamarin.Forms wrapper (argument: the core object).</summary>
        public static readonly IDictionary<Type, Func<object, object>> XFTable = new Dictionary<Type, Func<object, object>>();

        /// <summary>Native type -> factory of a new Xamarin.Forms twin (argument: a context, may be null).</summary>
        public static readonly IDictionary<Type, Func<object, object>> NativeToXfTable = new Dictionary<Type, Func<object, object>>();

        /// <summary>Xamarin.Forms type -> factory of a new native twin (argument: a context, may be null).</summary>
        public static readonly IDictionary<Type, Func<object, object>> XFToNativeTable = new Dictionary<Type, Func<object, object>>();

        /// <summary>Native type -> factory of the mediator that binds it to a Xamarin.Forms twin (argument: the native object).</summary>
        public static readonly IDictionary<Type, Func<object, object>> XfMediatorTable = new Dictionary<Type, Func<object, object>>();

        private static Func<object, object> Find(IDictionary<Type, Func<object, object>> table, Type type)
        {
            lock (table)
            {
                for (Type t = type; t != null; t = t.BaseType)
                {
                    Func<object, object> factory;
                    if (table.TryGetValue(t, out factory))
                        return factory;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates the native wrapper of a core object, or returns null when no wrapper type is registered.
        /// </summary>
        public static object NativeFromInternal(object internalObject)
        {
            if (internalObject == null)
                return null;
            var factory = Find(NativeTable, internalObject.GetType());
            return factory == null ? null : factory(internalObject);
        }

        /// <summary>
        /// Creates the Xamarin.Forms wrapper of a core object: a direct wrapper from XFTable, or a new
        /// Xamarin.Forms twin bound to the object through its mediator. Null when none is registered.
        /// </summary>
        public static object XfFromInternal(object internalObject)
        {
            if (internalObject == null)
                return null;
            var factory = Find(XFTable, internalObject.GetType());
            if (factory != null)
                return factory(internalObject);
            var twin = Find(NativeToXfTable, internalObject.GetType());
            if (twin == null)
                return null;
            object xf = twin(null);
            var mediator = CreateXfMediator(internalObject);
            if (mediator != null)
                mediator.SetSource(xf);
            return xf;
        }

        /// <summary>
        /// Creates a new native object for a Xamarin.Forms element; null when its type is not registered.
        /// </summary>
        public static object NativeFromXf(object xfObject, object context)
        {
            if (xfObject == null)
                return null;
            var factory = Find(XFToNativeTable, xfObject.GetType());
            return factory == null ? null : factory(context);
        }

        /// <summary>
        /// Creates the mediator registered for a native object; null when none is registered.
        /// </summary>
        public static IXFMediator CreateXfMediator(object nativeObject)
        {
            if (nativeObject == null)
                return null;
            var factory = Find(XfMediatorTable, nativeObject.GetType());
            return factory == null ? null : (IXFMediator)factory(nativeObject);
        }

        /// <summary>
        /// The Xamarin.Forms twin of a native object: the live one, or a new one.
        /// </summary>
        public static object GetOrCreateXf(object nativeObject)
        {
            if (nativeObject == null)
                return null;
            var core = WidgetUtilities.FromExternalObject(nativeObject);
            var xfInternal = core as IXFWidgetInternalObject;
            if (xfInternal != null)
                return xfInternal.XFExternalObject;
            return XfFromInternal(core);
        }

        /// <summary>
        /// Called when a collection property of a Xamarin.Forms element changes: disposes the mediator of
        /// the old collection, and binds the new one to a native collection through a new mediator.
        /// Returns the native collection to assign (null when the Xamarin.Forms collection is null).
        /// </summary>
        public static object OnXfCollectionPropertyChanged<TMediator, TXf, TNative>(ref TMediator mediator, IList<TXf> xfCollection, IList<TNative> nativeCollection, bool twoWay, Func<IList<TXf>, IList<TNative>, TMediator> createMediator)
        {
            var old = mediator as IDisposable;
            mediator = default(TMediator);
            if (old != null)
                old.Dispose();
            if (xfCollection == null)
                return null;
            var native = WidgetUtilities.FromXfToNativeObject(xfCollection) as IList<TNative> ?? nativeCollection;
            if (native == null)
                return null;
            mediator = createMediator(xfCollection, native);
            var collectionMediator = mediator as Infragistics.Collections.ICollectionMediator;
            if (collectionMediator != null)
                collectionMediator.UpdateFromSource();
            return native;
        }
    }
}

namespace Infragistics.Collections
{
    /// <summary>A mediator that keeps a Xamarin.Forms collection and its native counterpart in step.</summary>
    public interface ICollectionMediator : IDisposable
    {
        /// <summary>Makes the target hold the converted items of the source, in order.</summary>
        void UpdateFromSource();
    }
}
