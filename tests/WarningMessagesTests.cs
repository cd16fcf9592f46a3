/*
 * Drives WarningMessages through the engine's frame loop to check its timing. Load resets the
 * engine, registers a scene building the component with its text and panel objects, loads it and
 * runs one frame; RunFor then steps frames of 1/64 s until enough game time passes.
 * Parallelization is off because tests share the static engine.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameTests
{
    public class WarningMessagesTests
    {
        WarningMessages Load()
        {
            Engine.Reset();
            WarningMessages warnings = null;
            Engine.RegisterScene("Warn", () =>
            {
                warnings = new GameObject("WarningMessages").AddComponent<WarningMessages>();
                warnings.WarnMessages = new GameObject("WarnMessages").AddComponent<Text>();
                warnings.WarnMesj = new GameObject("WarnMesj");
            });
            Engine.LoadScene("Warn");
            Engine.Frame(0.015625f);
            return warnings;
        }

        static void RunFor(double seconds)
        {
            double end = Engine.GameTime + seconds;
            // The cap of 1000 frames, about 15.6 s at 1/64 s each, ends the loop even if GameTime
            // stops advancing.
            for (int i = 0; i < 1000 && Engine.GameTime < end; i++)
            {
                Engine.Frame(0.015625f);
            }
        }

        [Fact]
        public void WriteMessageShowsThePanelThenTheTextThenClearsBoth()
        {
            WarningMessages warnings = Load();
            Assert.False(warnings.WarnMesj.activeSelf);

            warnings.WriteMessage("KOZ DAHA DUSMEDI.");
            Assert.True(warnings.WarnMesj.activeSelf);
            // For the first 0.9 s only the panel shows; the text appears by 1.1 s, stays through
            // 3.4 s, and by 3.7 s both clear, the text to a single space.
            RunFor(0.9);
            Assert.Equal("", warnings.WarnMessages.text);
            RunFor(0.2);
            Assert.Equal("KOZ DAHA DUSMEDI.", warnings.WarnMessages.text);
            RunFor(2.3);
            Assert.True(warnings.WarnMesj.activeSelf);
            RunFor(0.3);
            Assert.False(warnings.WarnMesj.activeSelf);
            Assert.Equal(" ", warnings.WarnMessages.text);
        }

        [Fact]
        public void AtTimeScaleZeroTheTextDoesNotCome()
        {
            WarningMessages warnings = Load();
            Time.timeScale = 0;
            warnings.WriteMessage("YUKSELTME MECBURI");
            for (int i = 0; i < 500; i++)
            {
                Engine.Frame(0.015625f);
            }
            Assert.True(warnings.WarnMesj.activeSelf);
            Assert.Equal("", warnings.WarnMessages.text);
        }
    }
}
