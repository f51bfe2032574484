/*
 * Holds shared scheduling defaults; the static constructor builds DefaultParameters once, before
 * any static member is first accessed.
 */
namespace Scheduling {
  internal static class SchedulerSettings {
    internal static readonly ListScheduling.Parameters  DefaultParameters;
    internal static int  Revision;
    static SchedulerSettings() { DefaultParameters = ListScheduling_Intel_Core2_Conroe.schedParams_(5); }
  } // class SchedulerSettings
} // namespace Scheduling
