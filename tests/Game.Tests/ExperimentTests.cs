using UnityEngine.Headless;
using Xunit;

namespace Game.Tests
{
    public class ExperimentTests
    {
        [Fact]
        public void VisitorPatternLogsItsVisitsThenItsKicksAfterOneSecond()
        {
            using (var play = new Play())
            {
                play.Load("VisitorPattern");
                Engine.RunFor(0.9f);
                Assert.Empty(play.Log);
                Engine.RunFor(0.6f);
                Assert.Equal(new[]
                {
                    "Visiting front left wheel", "Visiting front right wheel", "Visiting back left wheel", "Visiting back right wheel",
                    "Visiting body", "Visiting engine", "Visiting car",
                    "Kicking my front left wheel", "Kicking my front right wheel", "Kicking my back left wheel", "Kicking my back right wheel",
                    "Moving my body", "Starting my engine", "Starting my car",
                }, play.Log);
            }
        }

        [Fact]
        public void AbstractTestLogsTheKeptStringThenTheNewOne()
        {
            using (var play = new Play())
            {
                play.Load("AbstractTest");
                Assert.Equal(new[] { "cc", "ffff" }, play.Log);
            }
        }
    }
}
