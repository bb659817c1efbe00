using IDS;
using IDS.IO;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SDC.Tests
{
   /// <summary> Setting the date through the worker stand-in. </summary>
   public class WorkerTests : App
   {
      [Fact]
      public void Enter_SetsTheTypedDateThroughTheRunningWorkerAndResets()
      {
         Start(form =>
         {
            Type(form, "050214302715");
            Press(form, Keys.End);
            Type(form, "\r");
            Assert.True(Wait(() => Clock == "2027-02-05 14:30:15 unlocked"), Clock);
            // The form resets once the worker answers; Xvfb has no window manager to minimize it.
            Assert.True(Wait(() => Selected(form) == 0));
         });
      }

      [Fact]
      public void SetAndLock_SetsTheDateLocked()
      {
         Start(form =>
         {
            Type(form, "050214302715");
            On(form, ((Button)Find(form, "btnSet")).PerformClick);
            Assert.True(Wait(() => Clock == "2027-02-05 14:30:15 locked"), Clock);
         });
      }

      [Fact]
      public void Enter_WithNoWorkerRunning_StartsOneWithTheDate()
      {
         // A file date request keeps the form from starting the worker when it opens.
         File.WriteAllText(Sett.File("SetFileCreationDate.txt"), Str.Empty);
         Start(form =>
         {
            Assert.False(WorkerRuns());
            Type(form, "050214302715\r");
            Assert.True(Wait(() => Clock == "2027-02-05 14:30:15 unlocked"), Clock);
            Assert.True(Wait(WorkerRuns));
         }, worker: false);
      }

      [Fact]
      public void ImpossibleDate_SaysSoAndTellsTheWorkerNothing()
      {
         Start(form =>
         {
            Type(form, "3102\r");
            Assert.Equal(new[] { "Specified date and time doesn't exist" }, Said);
            Assert.Equal(Str.Empty, Try.ReadText(Sett.File("Set")));
         });
      }
   }
}
