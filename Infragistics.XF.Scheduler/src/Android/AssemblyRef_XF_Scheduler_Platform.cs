/*
 * Registers the factories that turn scheduler objects into their paired counterparts, between the
 * native Android scheduler types and their Xf-side wrapper types. The static constructor fills
 * three tables on ExternalObjectFactory. NativeToXfTable is keyed by native type and builds a new
 * Xf wrapper. XFToNativeTable is keyed by Xf type and builds a new native object. XfMediatorTable
 * is keyed by native type and wraps a given native instance in a mediator from the mediator code
 * below. The two mapping-collection types get only the first two entries, and Init exists so
 * callers can force the registration to run.
 */
using System.Collections.Concurrent;
using Infragistics.XamarinForms.Controls;
using Infragistics.XamarinForms.Controls.Scheduler;
using Infragistics.Controls.Scheduler;
using Infragistics.Scheduler.DataSource;
using Infragistics.Portable.Runtime;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler;

/// <summary>
/// Assembly identity and resource-base strings kept as compile-time constants; const values are
/// copied into each assembly that reads them when it is compiled, so changing one means rebuilding
/// those readers too.
/// </summary>
internal class AssemblyRef
{
    public const string BaseResourceName = "Infragistics.Controls.Menus.strings";
    internal const string AssemblyName = "Infragistics.XF.Platform.Scheduler";
    internal const string AssemblyProduct = "Infragistics Ultimate";
    internal const string AssemblyDescriptionBase = "Scheduler Renderer for Android";
    internal const string ProductTitleSuffix = " [Release]";
}

namespace Infragistics.XamarinForms.Controls.Scheduler
{
    /// <exclude />
    internal static class CTLXfRendererExternalObjectRegistration
    {
        /// <summary>
        /// Runs once, before Init or any other static member of this class is first used, so every
        /// entry below is in the tables by the time Init returns.
        /// </summary>
        static CTLXfRendererExternalObjectRegistration()
        {
            // RunClassConstructor runs a type's static constructor if it has not run yet, so these
            // three registration classes finish their own setup before the scheduler entries are
            // added.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DVXfRendererExternalObjectRegistration).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Infragistics.Controls.DVExternalObjectRegistration).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DVXFExternalObjectRegistration).TypeHandle);
            if (true)
            {
                // The factory ignores its ctx argument and returns a fresh Xf wrapper that is not
                // tied to any native instance here.
                ExternalObjectFactory.NativeToXfTable.Add(typeof(Infragistics.Scheduler.DataSource.AppointmentPropertyMapping), 
                    (ctx) =>
                    {
                        return new AppointmentPropertyMapping();
                    });
                // Reverse direction: given the Xf type, build a new native mapping; the argument c
                // is unused.
                ExternalObjectFactory.XFToNativeTable.Add( typeof(Infragistics.XamarinForms.Controls.Scheduler.AppointmentPropertyMapping), 
                    (c) =>
                    {
                        return new Infragistics.Scheduler.DataSource.AppointmentPropertyMapping();
                    });
                // The mediator factory casts o to the native type, so a wrong object type throws
                // InvalidCastException here instead of producing a mediator.
                ExternalObjectFactory.XfMediatorTable.Add( typeof(Infragistics.Scheduler.DataSource.AppointmentPropertyMapping), 
                    (o) =>
                    {
                        return new Infragistics.XamarinForms.Controls.Scheduler.AppointmentPropertyMappingMediator<
                                Infragistics.XamarinForms.Controls.Scheduler.AppointmentPropertyMapping,
                                Infragistics.Scheduler.DataSource.AppointmentPropertyMapping>((Infragistics.Scheduler.DataSource.AppointmentPropertyMapping)o);
                    });
            }
            if (true)
            {
                // Collections get no XfMediatorTable entry; their contents are kept in step by the
                // CollectionMediator instances that ScheduleListDataSourceMediator creates for its
                // mapping collections.
                ExternalObjectFactory.NativeToXfTable.Add(typeof(Infragistics.Scheduler.DataSource.AppointmentPropertyMappingsCollection), 
                    (ctx) =>
                    {
                        return new Infragistics.XamarinForms.Controls.Scheduler.AppointmentPropertyMappingsCollection();
                    });
                ExternalObjectFactory.XFToNativeTable.Add( typeof(Infragistics.XamarinForms.Controls.Scheduler.AppointmentPropertyMappingsCollection), 
                    (c) =>
                    {
                        return new Infragistics.Scheduler.DataSource.AppointmentPropertyMappingsCollection();
                    });
            }
            if (true)
            {
                // Same three-entry pattern as the appointment mapping, using the resource mapping
                // types and ResourcePropertyMappingMediator.
                ExternalObjectFactory.NativeToXfTable.Add(typeof(Infragistics.Scheduler.DataSource.ResourcePropertyMapping), 
                    (ctx) =>
                    {
                        return new ResourcePropertyMapping();
                    });
                ExternalObjectFactory.XFToNativeTable.Add( typeof(Infragistics.XamarinForms.Controls.Scheduler.ResourcePropertyMapping), 
                    (c) =>
                    {
                        return new Infragistics.Scheduler.DataSource.ResourcePropertyMapping();
                    });
                ExternalObjectFactory.XfMediatorTable.Add( typeof(Infragistics.Scheduler.DataSource.ResourcePropertyMapping), 
                    (o) =>
                    {
                        return new Infragistics.XamarinForms.Controls.Scheduler.ResourcePropertyMappingMediator<
                                Infragistics.XamarinForms.Controls.Scheduler.ResourcePropertyMapping,
                                Infragistics.Scheduler.DataSource.ResourcePropertyMapping>((Infragistics.Scheduler.DataSource.ResourcePropertyMapping)o);
                    });
            }
            if (true)
            {
                ExternalObjectFactory.NativeToXfTable.Add(typeof(Infragistics.Scheduler.DataSource.ResourcePropertyMappingsCollection), 
                    (ctx) =>
                    {
                        return new Infragistics.XamarinForms.Controls.Scheduler.ResourcePropertyMappingsCollection();
                    });
                ExternalObjectFactory.XFToNativeTable.Add( typeof(Infragistics.XamarinForms.Controls.Scheduler.ResourcePropertyMappingsCollection), 
                    (c) =>
                    {
                        return new Infragistics.Scheduler.DataSource.ResourcePropertyMappingsCollection();
                    });
            }
            if (true)
            {
                // Registers the list data source, whose mediator also forwards the data-source
                // operations and the mapping collections.
                ExternalObjectFactory.NativeToXfTable.Add(typeof(Infragistics.Scheduler.DataSource.ScheduleListDataSource), 
                    (ctx) =>
                    {
                        return new ScheduleListDataSource();
                    });
                ExternalObjectFactory.XFToNativeTable.Add( typeof(Infragistics.XamarinForms.Controls.Scheduler.ScheduleListDataSource), 
                    (c) =>
                    {
                        return new Infragistics.Scheduler.DataSource.ScheduleListDataSource();
                    });
                ExternalObjectFactory.XfMediatorTable.Add( typeof(Infragistics.Scheduler.DataSource.ScheduleListDataSource), 
                    (o) =>
                    {
                        return new Infragistics.XamarinForms.Controls.Scheduler.ScheduleListDataSourceMediator<
                                Infragistics.XamarinForms.Controls.Scheduler.ScheduleListDataSource,
                                Infragistics.Scheduler.DataSource.ScheduleListDataSource>((Infragistics.Scheduler.DataSource.ScheduleListDataSource)o);
                    });
            }
            if (true)
            {
                // The schedule mapping pair is registered too; the collection mediators convert
                // their items through SchedulePropertyMapping, the base of both appointment and
                // resource mappings.
                ExternalObjectFactory.NativeToXfTable.Add(typeof(Infragistics.Scheduler.DataSource.SchedulePropertyMapping), 
                    (ctx) =>
                    {
                        return new SchedulePropertyMapping();
                    });
                ExternalObjectFactory.XFToNativeTable.Add( typeof(Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping), 
                    (c) =>
                    {
                        return new Infragistics.Scheduler.DataSource.SchedulePropertyMapping();
                    });
                ExternalObjectFactory.XfMediatorTable.Add( typeof(Infragistics.Scheduler.DataSource.SchedulePropertyMapping), 
                    (o) =>
                    {
                        return new Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMappingMediator<
                                Infragistics.XamarinForms.Controls.Scheduler.SchedulePropertyMapping,
                                Infragistics.Scheduler.DataSource.SchedulePropertyMapping>((Infragistics.Scheduler.DataSource.SchedulePropertyMapping)o);
                    });
            }
            if (true)
            {
                // The only pair whose Xf type has a different name from the native one:
                // SchedulerView is shown as XamScheduler.
                ExternalObjectFactory.NativeToXfTable.Add(typeof(Infragistics.Controls.Scheduler.SchedulerView), 
                    (ctx) =>
                    {
                        return new Infragistics.XamarinForms.Controls.Scheduler.XamScheduler();
                    });
                ExternalObjectFactory.XFToNativeTable.Add( typeof(XamScheduler), 
                    (c) =>
                    {
                        // The only factory that uses its argument: c must be an Android Context,
                        // or the cast throws before the view is built.
                        return new Infragistics.Controls.Scheduler.SchedulerView((Android.Content.Context)c);
                    });
                ExternalObjectFactory.XfMediatorTable.Add( typeof(Infragistics.Controls.Scheduler.SchedulerView), 
                    (o) =>
                    {
                        // Wraps a given SchedulerView in XamSchedulerMediator, typed as
                        // XamScheduler on the Xf side.
                        return new Infragistics.XamarinForms.Controls.Scheduler.XamSchedulerMediator<
                                Infragistics.XamarinForms.Controls.Scheduler.XamScheduler,
                                Infragistics.Controls.Scheduler.SchedulerView>((Infragistics.Controls.Scheduler.SchedulerView)o);
                    });
            }
        }
        /// <summary>
        /// Empty on purpose: calling it is enough to make the runtime run the static constructor
        /// above, which is what ScheduleDataSourceMediator's static constructor relies on.
        /// </summary>
        internal static void Init()
        {
        }
    }    
}
