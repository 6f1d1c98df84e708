// Stand-in for the library runtime's mediator contracts and its collection mediator, which keeps a
// Xamarin.Forms collection and its native counterpart in step (one way or both ways), converting
// each item with the given functions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Infragistics.Portable.Runtime
{
    /// <summary>A mediator between a Xamarin.Forms object (Source) and its native object (Target).</summary>
    public interface IMediator
    {
        object Source { get; }
        object Target { get; }
    }
}

namespace Infragistics.XamarinForms.Controls
{
    /// <summary>A renderer that shows its element through a native control.</summary>
    public interface IControlRenderer
    {
        object Control { get; }
    }
}

namespace Infragistics.Collections
{
    // ICollectionMediator is declared next to ExternalObjectFactory (Infragistics.Runtime), which fills a new mediator.
    public class CollectionMediator<TSource, TTarget> : ICollectionMediator
    {
        private readonly IList<TSource> _source;
        private readonly IList<TTarget> _target;
        private readonly bool _isTwoWay;
        private readonly Func<TSource, TTarget> _toTarget;
        private readonly Func<TTarget, TSource> _toSource;
        private bool _updating;

        public CollectionMediator(IList<TSource> source, IList<TTarget> target, bool isTwoWay, Func<TSource, TTarget> toTarget, Func<TTarget, TSource> toSource)
        {
            _source = source;
            _target = target;
            _isTwoWay = isTwoWay;
            _toTarget = toTarget;
            _toSource = toSource;
            var s = _source as INotifyCollectionChanged;
            if (s != null)
                s.CollectionChanged += OnSourceChanged;
            var t = _target as INotifyCollectionChanged;
            if (t != null && _isTwoWay)
                t.CollectionChanged += OnTargetChanged;
        }

        public void UpdateFromSource()
        {
            Copy(_source, _target, _toTarget);
        }

        public void Dispose()
        {
            var s = _source as INotifyCollectionChanged;
            if (s != null)
                s.CollectionChanged -= OnSourceChanged;
            var t = _target as INotifyCollectionChanged;
            if (t != null)
                t.CollectionChanged -= OnTargetChanged;
        }

        private void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Apply(e, _source, _target, _toTarget);
        }

        private void OnTargetChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Apply(e, _target, _source, _toSource);
        }

        private void Copy<TFrom, TTo>(IList<TFrom> from, IList<TTo> to, Func<TFrom, TTo> convert)
        {
            if (_updating)
                return;
            _updating = true;
            try
            {
                to.Clear();
                foreach (var item in from)
                    to.Add(convert(item));
            }
            finally
            {
                _updating = false;
            }
        }

        // Repeats one change of a collection on the other; a change without usable indexes copies all.
        private void Apply<TFrom, TTo>(NotifyCollectionChangedEventArgs e, IList<TFrom> from, IList<TTo> to, Func<TFrom, TTo> convert)
        {
            if (_updating)
                return;
            bool indexed = (e.NewItems == null || e.NewStartingIndex >= 0) && (e.OldItems == null || e.OldStartingIndex >= 0);
            if (e.Action == NotifyCollectionChangedAction.Reset || !indexed)
            {
                Copy(from, to, convert);
                return;
            }
            _updating = true;
            try
            {
                if (e.OldItems != null)
                    for (int i = 0; i < e.OldItems.Count; i++)
                        to.RemoveAt(e.OldStartingIndex);
                if (e.NewItems != null)
                    for (int i = 0; i < e.NewItems.Count; i++)
                        to.Insert(e.NewStartingIndex + i, convert((TFrom)e.NewItems[i]));
            }
            finally
            {
                _updating = false;
            }
        }
    }
}
