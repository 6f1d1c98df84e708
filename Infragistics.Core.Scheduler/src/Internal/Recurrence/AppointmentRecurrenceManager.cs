/*
 * Keeps appointment recurrences in step with the schedule data source. When items arrive from or
 * leave the item source, it sorts them into recurrence roots, stored through the base manager, and
 * variances, recorded on the root's ActivityRecurrence. It also handles deleting a whole series or
 * a single occurrence, and changes to a root's recurrence string or times. A changed rule or root
 * time is applied by building a new ActivityRecurrence and replacing the old one. Registration,
 * the data object tree and item source removal are all delegated to the data source, and the order
 * of those calls decides whether an appointment ends up in the tree.
 */
using Infragistics.Core;
using Infragistics.Scheduler;
using Infragistics.Scheduler.Data;
using Infragistics.Scheduler.DataSource;
using System;
using System.Collections.Generic;

namespace Infragistics.Scheduler.Internal.Recurrence
{
				internal class AppointmentRecurrenceManager : RecurrenceManager
				{
								public AppointmentRecurrenceManager(ScheduleListDataSource dataSource)
												: base(dataSource)
								{
								}

								/// <summary>
								/// The true argument to CreateNewAppointment is passed through
								/// unchanged.
								/// </summary>
								public override ActivityBase CreateActivity()
								{
												return this.DataSource.CreateNewAppointment(true);
								}

								/// <summary>
								/// Appends to the caller's list without clearing it. A null result
								/// from GetActivitiesInRange leaves the list untouched.
								/// </summary>
								public void GetAppointmentsInRange(DateTimeRange range, IEnumerable<ScheduleResource> resources, IList<Appointment> list)
								{
												IList<ActivityBase> activitiesInRange = this.GetActivitiesInRange(range, resources);
												if (activitiesInRange == null)
												{
																return;
												}
												foreach (ActivityBase current in activitiesInRange)
												{
																Appointment item = current as Appointment;
																list.Add(item);
												}
								}

								/// <summary>
								/// Deleting a root removes the whole series. Deleting an occurrence
								/// turns it into a removed variance and returns its resolved time
								/// range. For anything else nothing changes and the result is still
								/// completed. The return value is null in every case except the
								/// occurrence.
								/// </summary>
								public DateTimeRange Delete(Appointment appointment, AppointmentOperationResult result)
								{
												DateTimeRange removedRange = null;
												// This throws before result is touched, so a null
												// appointment never completes or fails the
												// operation.
												if (appointment == null)
												{
																throw new ArgumentNullException("appointment");
												}
												// Failures are collected here and reported through
												// result.Fail rather than thrown.
												Exception ex = null;
												if (appointment.IsRecurrenceRoot)
												{
																try
																{
																				// With true, true the series is removed; any
																				// exception is kept and reported through result.
																				this.RemoveActivityRecurrence(appointment, true, true);
																}
																catch (Exception removeException)
																{
																				ex = removeException;
																}
												}
												else if (appointment.IsOccurrence)
												{
																// A generated occurrence has no data object yet. It
																// must get one, and be registered, before it can be
																// stored as a removed exception.
																bool hadDataObject = appointment.DataObject != null;
																if (appointment.DataObject == null)
																{
																				// If creating the data object fails, initialization
																				// and registration are skipped and the error goes to
																				// result.
																				object obj = this.DataSource.AppointmentListModificationManager.CreateAppointmentDataObjectInstance(appointment, out ex);
																				if (ex == null)
																				{
																								DataError dataError;
																								this.DataSource.InitializeFromAppointment(appointment, obj, out dataError);
																								if (dataError != null)
																								{
																												ex = dataError.Exception;
																								}
																								if (ex == null)
																								{
																												this.DataSource.RegisterNewAppointment(appointment, obj, false);
																								}
																				}
																}
																// The occurrence is marked removed even when an
																// error was recorded above.
																appointment.IsRemoved = true;
																// Only a newly materialized occurrence is added as a
																// variance. One that already had a data object is
																// assumed to be registered already.
																if (!hadDataObject)
																{
																				ActivityBase recurrenceRoot = appointment.RecurrenceRoot;
																				ActivityRecurrence activityRecurrence = this.GetActivityRecurrence(recurrenceRoot, true);
																				activityRecurrence.RegisterVariance(appointment);
																}
																// The resolved range tells the caller which span to
																// refresh.
																removedRange = new DateTimeRange(appointment.StartResolved, appointment.EndResolved);
												}
												if (ex != null)
												{
																result.Fail(new DataError(ex));
												}
												else
												{
																result.Complete();
												}
												return removedRange;
								}

								/// <summary>
								/// Non-appointment activities are ignored, so this manager only
								/// unregisters appointments.
								/// </summary>
								public override void UnregisterActivity(ActivityBase activity, object dataObject, bool removeFromTable)
								{
												Appointment appointment = activity as Appointment;
												if (appointment == null)
												{
																return;
												}
												this.DataSource.UnregisterAppointment(appointment, dataObject, removeFromTable);
								}

								/// <summary>
								/// Moves the root between four states according to whether the old
								/// and new recurrence strings are empty. For example, "" to a rule
								/// removes the appointment from the tree, unregisters it and
								/// removes it from the table, creates a recurrence, adds it to
								/// storage, and re-registers it outside the tree. A rule to ""
								/// removes the recurrence and re-registers the appointment as a
								/// plain tree item. "" to "" only refreshes its tree and
								/// registration.
								/// </summary>
								public override void TransitionRecurrence(ActivityBase recurrenceRoot, string oldValue, string newValue)
								{
												Appointment appointment = recurrenceRoot as Appointment;
												object dataObject = appointment.DataObject;
												bool hadRecurrence = !string.IsNullOrEmpty(oldValue);
												bool hasRecurrence = !string.IsNullOrEmpty(newValue);
												if (hadRecurrence)
												{
																if (hasRecurrence)
																{
																				// Rule changed but still recurring: the old
																				// variances no longer match the new rule, so they
																				// are all deleted first.
																				ActivityRecurrence activityRecurrence = this.GetActivityRecurrence(appointment, true);
																				if (activityRecurrence == null)
																				{
																								return;
																				}
																				activityRecurrence.RemoveAllVariances(this);
																				// A new instance is built because ActivityRecurrence
																				// reads the root's times and rule only when it is
																				// constructed.
																				activityRecurrence = new ActivityRecurrence(appointment, appointment.InternalRecurrence);
																				this.ReplaceActivityRecurrence(appointment, activityRecurrence);
																				return;
																}
																else
																{
																				// The recurrence is dropped; with false, false the
																				// root's own data object stays in the source.
																				this.RemoveActivityRecurrence(appointment, false, false);
																}
												}
												// Only a plain appointment sits in the data object
												// tree, so only then is it taken out.
												if (!hadRecurrence)
												{
																this.DataSource.DataObjectTree.OnAppointmentRemoved(appointment);
												}
												// A former root is unregistered without removing it
												// from the table; a plain appointment is removed
												// from it.
												this.UnregisterActivity(appointment, dataObject, !hadRecurrence);
												// GetActivityRecurrence with true sets up the
												// recurrence before the root is added to the base
												// storage.
												if (hasRecurrence)
												{
																this.GetActivityRecurrence(appointment, true);
																base.Add(appointment);
																// Only a root that has just gained a rule needs
																// registering again. An updated rule already
																// returned earlier, so it never reaches this point.
																if (!hadRecurrence)
																{
																				this.DataSource.RegisterNewAppointment(appointment, dataObject, false);
																				return;
																}
												}
												else
												{
																// The appointment is no longer recurring, so it is
																// registered with true and put back into the tree.
																this.DataSource.RegisterNewAppointment(appointment, dataObject, true);
																this.DataSource.DataObjectTree.OnAppointmentAdded(appointment);
												}
								}

								/// <summary>
								/// Builds, or reuses, the appointment for a new item source entry
								/// and files it as a recurrence root, a variance of a known root,
								/// or a plain registered appointment. On an initialization error it
								/// sets error and returns null.
								/// </summary>
								public Appointment OnItemsSourceItemAdded(object dataObject, string recurrence, string recurrenceId, out DataError error)
								{
												error = null;
												DataError dataError = null;
												bool isRecurrenceRoot = !string.IsNullOrEmpty(recurrence);
												bool addToTree = false;
												// Captures any error that CreateAppointment reports
												// through the callback, so the code below can check
												// it.
												Action<DataError> action = delegate(DataError err)
												{
																dataError = err;
												};
												// The item source can hold Appointment instances
												// directly; those are used as they are and not
												// initialized from themselves.
												Appointment existing = dataObject as Appointment;
												Appointment appointment = existing ?? this.DataSource.CreateAppointment(action);
												// Initialization is skipped when creation already
												// failed or the item is itself an appointment.
												if (dataError == null && existing == null)
												{
																this.DataSource.InitializeFromDataObject(dataObject, appointment, out dataError);
												}
												if (dataError != null)
												{
																error = dataError;
																return null;
												}
												// A non-empty recurrence string makes the item a
												// root.
												if (isRecurrenceRoot)
												{
																this.GetActivityRecurrence(appointment, true);
																base.Add(appointment);
												}
												else
												{
																// Otherwise recurrenceId names the root this item
																// varies. If no root matches, addToTree stays false
																// and the appointment is registered without being
																// added to the tree.
																ActivityBase recurrenceRoot = this.GetRecurrenceRoot(recurrenceId);
																if (recurrenceRoot != null)
																{
																				ActivityRecurrence activityRecurrence = this.GetActivityRecurrence(recurrenceRoot, true);
																				if (activityRecurrence != null)
																				{
																								activityRecurrence.RegisterVariance(appointment);
																				}
																				else
																				{
																								// A root was found but gave no recurrence, so the
																								// item is kept as an ordinary tree appointment.
																								addToTree = true;
																				}
																}
												}
												// The tree is updated before registration, and the
												// same flag tells RegisterNewAppointment whether the
												// tree entry exists.
												if (addToTree)
												{
																this.DataSource.DataObjectTree.OnAppointmentAdded(appointment);
												}
												// Registered in every case, including when it is
												// stored as a variance.
												this.DataSource.RegisterNewAppointment(appointment, dataObject, addToTree);
												return appointment;
								}

								/// <summary>
								/// Returns true only when a root's recurrence was removed or a
								/// variance was found and removed.
								/// </summary>
								public bool OnItemsSourceItemRemoved(object dataObject)
								{
												if (dataObject == null)
												{
																return false;
												}
												DataError dataError = null;
												string id;
												string recurrence;
												string recurrenceId;
												// Extracts the item's id, recurrence string and
												// recurrence id; an item that is neither a root nor
												// a variance is not handled here.
												if (!ActivityTree.IsRecurrenceOrVariance(this.DataSource, dataObject, out id, out recurrence, out recurrenceId, out dataError))
												{
																return false;
												}
												// A root is checked first, so an item carrying both
												// values is treated as a root.
												bool isRecurrenceRoot = !string.IsNullOrEmpty(recurrence);
												bool isVariance = !string.IsNullOrEmpty(recurrenceId);
												ActivityBase activityBase = null;
												// Roots are looked up by the item's own id, but
												// variances by the id of their root.
												if (isRecurrenceRoot)
												{
																activityBase = this.GetRecurrenceRoot(id);
																if (activityBase == null)
																{
																				return false;
																}
																this.RemoveActivityRecurrence(activityBase, false, true);
																return true;
												}
												// With false, true above, the item source removal
												// already in progress is not repeated for the root
												// itself.
												if (isVariance)
												{
																activityBase = this.GetRecurrenceRoot(recurrenceId);
																if (activityBase == null)
																{
																				return false;
																}
																// Removes the variance whose data object is this
																// same instance.
																return this.GetActivityRecurrence(activityBase, true).RemoveVariance(dataObject);
												}
												return false;
								}

								/// <summary>
								/// The index is looked up again before each removal because every
								/// removal shifts the positions of later items.
								/// </summary>
								public override void RemoveFromItemSource(List<object> dataObjects)
								{
												ListModificationManager appointmentListModificationManager = this.DataSource.AppointmentListModificationManager;
												foreach (object current in dataObjects)
												{
																int index = appointmentListModificationManager.IndexOf(current);
																appointmentListModificationManager.RemoveFromItemSource(index, current);
												}
								}

								/// <summary>
								/// The base handler runs first, and then the recurrence is rebuilt
								/// so that its Info and Cache reflect the root's new start and
								/// duration.
								/// </summary>
								public override void OnRecurrenceRootTimesChanged(ActivityBase root, DateTime oldStart, DateTime oldEnd)
								{
												base.OnRecurrenceRootTimesChanged(root, oldStart, oldEnd);
												ActivityRecurrence activityRecurrence = new ActivityRecurrence(root, root.InternalRecurrence);
												this.ReplaceActivityRecurrence(root, activityRecurrence);
												// Reports a Start change from oldStart to the root's
												// resolved start so the data source can react to the
												// moved series.
												this.DataSource.OnAppointmentPropertyChanged(root as Appointment, AppointmentProperty.Start, oldStart, root.StartResolved, true);
								}
				}
}
