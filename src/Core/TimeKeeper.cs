using System;
using System.Threading;

namespace MMTribute.Core {

  /// <summary>
  /// The core game timer. Essentially responsible for moving the game through time
  /// and any other time-based tick-tock functionality.
  /// </summary>
  class TimeKeeper {

    static private int lastTick;
    static private int lapsed;

    // Starts the timer and marks the current time
    public static void Start () {
      Status.Paused = false;
      lastTick = Environment.TickCount;
    }

    // Pauses the timer
    public static void Pause () {
      Status.Paused = true;
    }

    // Resumes the timer
    public static void Resume () {
      // Resume is refused if either flag is set.
      if (!Status.TurnBasedMode && !Status.ManagementScreenUp)
        Status.Paused = false;
    }

    // This is the main method for the timer thread - it ticks the clock
    // until DoThreads is cleared
    public static void Run () {
      try {

        // Continue to tick the clock while threads are enabled
        while (Status.DoThreads) {

          // Absorb up to 5 milliseconds for performance
          Thread.Sleep(5);
          System.Windows.Forms.Application.DoEvents();

          // Update tick count and check for a game tick
          lapsed = Environment.TickCount - lastTick;
          if (lapsed >= 10) {

            // Update the lastTick and increment the clock
            if (Status.Paused) {
              // While paused, lastTick catches up fully so resuming adds no seconds for the paused
              // span.
              lastTick = lastTick + lapsed;
            }
            else {
              Calendar.AddSeconds(lapsed/10);
              // Subtracting only the remainder keeps leftover milliseconds for the next tick, so
              // none are lost. With lapsed 37, three seconds are added and lastTick moves by 30,
              // leaving 7.
              lastTick = lastTick + lapsed - lapsed % 10;
            }
          }
        }
      }

      // Catch any closing exceptions
      catch {
      }
    }

    public static void Update () {
      // Environment.TickCount wraps, but int subtraction still gives the right difference as long
      // as the gap is under about 24.8 days.
      lapsed = Environment.TickCount - lastTick;
      if (lapsed >= 10) {
        if (Status.Paused) {
          lastTick = lastTick + lapsed;
        } else {
          Calendar.AddSeconds(lapsed / 10);
          lastTick = lastTick + lapsed - lapsed % 10;
        }
      }
    }

  } // class

} // namespace
