/*
 * Registers the two recording jobs with a Quartz scheduler: to-do hours daily at 01:00, release
 * burndown daily at 23:00, and a one-off to-do run five seconds after the call. Each method gets a
 * scheduler from a new StdSchedulerFactory, starts it, and schedules a job and trigger with fixed
 * identities. ObjectAlreadyExistsException, raised when that identity is already registered, is
 * ignored, so calling a method again leaves the existing schedule in place; other exceptions are
 * caught and dropped too.
 */
using System;
using System.Web;
using Quartz;
using Quartz.Impl;
using Quartz.Spi;
using log4net;
using Quartz.Impl.Calendar;

namespace Ralrevio.Jobs
{
    public class ScheduleManager
    {
        public static void ScheduleToDoRecordingJob()
        {
            ISchedulerFactory schedFact = new StdSchedulerFactory();
            // get a scheduler
            IScheduler sched = schedFact.GetScheduler();
            sched.Start();
            IJobDetail job = JobBuilder.Create<RecordToDoHoursJob>()
                .WithIdentity("ToDoOrdersJob")
                .Build();
            DateTime dtNow = DateTime.UtcNow;
            // Today's date in Pacific time with the time of day dropped, used as the earliest
            // moment the trigger may fire.
            DateTime dt = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(dtNow, TimeZoneInfo.Utc.Id, "Pacific Standard Time").Date;
            // Cron fields are seconds, minutes, hours, day of month, month and day of week: fire
            // at 01:00:00 every day, in the scheduler's default time zone.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("triggerToDoOrdersJob")
                .StartAt(dt)
                .WithCronSchedule("0 0 1 * * ?")
                .Build();
            try
            {
                sched.ScheduleJob(job, trigger);
            }
            catch (ObjectAlreadyExistsException)
            {
                // Ignore this exception.
            }
            catch (Exception ex)
            {

            }
        }

        public static void ScheduleReleaseBurndownRecordingJob()
        {
            ISchedulerFactory schedFact = new StdSchedulerFactory();
            // get a scheduler
            IScheduler sched = schedFact.GetScheduler();
            sched.Start();
            IJobDetail job = JobBuilder.Create<RecordReleaseBurndownJob>()
                .WithIdentity("ReleaseBurndownJob")
                .Build();
            DateTime dtNow = DateTime.UtcNow;
            DateTime dt = TimeZoneInfo.ConvertTimeBySystemTimeZoneId(dtNow, TimeZoneInfo.Utc.Id, "Pacific Standard Time").Date;
            // Same cron pattern with hour 23: fire at 23:00:00 every day.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("triggerReleaseBurndownJob")
                .StartAt(dt)
                .WithCronSchedule("0 0 23 * * ?")
                .Build();
            try
            {
                sched.ScheduleJob(job, trigger);
            }
            catch (ObjectAlreadyExistsException)
            {
                // Ignore this exception.
            }
            catch (Exception ex)
            {

            }
        }
        public static void ScheduleToDoRecordingJobImmediately()
        {
            ISchedulerFactory schedFact = new StdSchedulerFactory();
            // get a scheduler
            IScheduler sched = schedFact.GetScheduler();
            sched.Start();
            IJobDetail job = JobBuilder.Create<RecordToDoHoursJob>()
                .WithIdentity("ToDoOrdersJobImmediate")
                .Build();

            // A single firing five seconds from now with no repeat schedule.
            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("triggerToDoOrdersJobImmediate")
                .StartAt(DateBuilder.FutureDate(5, IntervalUnit.Second))
                .Build();
            try
            {
                sched.ScheduleJob(job, trigger);
            }
            catch (ObjectAlreadyExistsException)
            {
                // Ignore this exception.
            }
            catch (Exception ex)
            {

            }
        }
    }
}
