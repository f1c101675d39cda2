/*
 * Runs small experiment scenes headless and pins what each one does by its log, its transforms or
 * its active flags. They cover a visitor walk, sequenced and yoyo tweens, a sprite clip, reactive
 * click and timer pipelines, a title menu, an async scene load, a repeating coroutine and a
 * delegate set from an iterator. Each test loads its scene in a Play and moves time only through
 * Engine.RunFor and RunUntil, so a timed effect is checked just before and just after its moment.
 * Loading another scene afterwards shows that a scene's coroutines and pipelines end with it.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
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
                // Nothing is logged at 0.9 s and all fourteen lines are there at 1.5 s, so the
                // whole walk happens between those times. Each part comes before its parent: four
                // wheels, body, engine, car, and the actions follow in the same order.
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

        /// <summary>
        /// Compares by distance with a 0.01 tolerance because tweened positions are floats, and the
        /// failure message shows both vectors.
        /// </summary>
        static void Near(Vector3 expected, Vector3 actual) { Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", got " + actual); }

        [Fact]
        public void SeqTestPlayMovesXThenYThenOB1OneSecondEach()
        {
            using (var play = new Play())
            {
                play.Load("SeqTest");
                var seq = Engine.FindAny("SeqTest").GetComponent<SeqTest>();
                seq.Play();
                Engine.RunFor(0.5f);
                // At half time OutQuad gives 1 − (1 − 0.5)² = 0.75, and 0.75 × 3 = 2.25, so x
                // moves from 0 to 3 over the first second.
                Near(new Vector3(2.25f, 0, 0), seq.transform.position);  // OutQuad, the ease a tween gets by default
                Engine.RunFor(1f);
                // At 1.5 s the y move is halfway through its second with the same ease, giving
                // 2.25, while OB1 still waits at (0, 2, 0).
                Near(new Vector3(3, 2.25f, 0), seq.transform.position);
                Near(new Vector3(0, 2, 0), seq.OB1.position);
                Engine.RunFor(1.5f);
                // By 3 s both moves are done: the object sits at (3, 3, 0), and OB1 reached x 7
                // during the third second.
                Near(new Vector3(3, 3, 0), seq.transform.position);
                Near(new Vector3(7, 2, 0), seq.OB1.position);
            }
        }

        [Fact]
        public void AlphaTestMoveYoyosBetweenItsPositionsAndScalesAndTintsItsOwnMaterial()
        {
            using (var play = new Play())
            {
                play.Load("AlphaTest");
                var a = Engine.FindAny("AlphaTest").GetComponent<AlphaTest>();
                a.Move();
                Engine.RunFor(0.5f);
                // OutExpo is 1 − 2^(−10t); at t = 0.5 that is 1 − 2^−5 = 1 − 1/32 of the way.
                Near(Vector3.Lerp(a.StartPos, a.EndPos, 1 - 1 / 32f), a.transform.localPosition);  // OutExpo at half time
                Engine.RunFor(0.5f);
                Near(a.EndPos, a.transform.localPosition);
                // The move and the scale to 2 take one second together. The next second runs both
                // back to StartPos and scale 1, and the third second runs them forward again.
                Near(Vector3.one * 2, a.transform.localScale);
                Engine.RunFor(1f);
                Near(a.StartPos, a.transform.localPosition);
                Near(Vector3.one, a.transform.localScale);
                Engine.RunFor(1f);
                Near(a.EndPos, a.transform.localPosition);
                // In Unity, reading Ren.material gives the renderer its own material instance, so
                // the colour checked here belongs to this object alone.
                Assert.Equal(a.thisColor, a.Ren.material.color);
            }
        }

        [Fact]
        public void Tk2dAnimatorObjectPlaysItsClipWhenEnabledAndHidesWhenItEnds()
        {
            using (var play = new Play())
            {
                play.Load("Tk2dAnimatorObject");
                var go = Engine.FindAny("Tk2dAnimatorObject");
                Assert.False(go.activeSelf);
                // The two rounds show that the clip plays again each time the object is enabled.
                // The object turns itself off just after PlaceholderLength and not before.
                for (int i = 0; i < 2; i++)
                {
                    go.SetActive(true);
                    Engine.RunFor(tk2dSpriteAnimationClip.PlaceholderLength - 0.1f);
                    Assert.True(go.activeSelf);
                    Engine.RunFor(0.2f);
                    Assert.False(go.activeSelf);
                }
            }
        }

        [Fact]
        public void RxClickCheckLogsEachPressAndReleaseAndTogglesTheZoom()
        {
            using (var play = new Play())
            {
                play.Load("RxClickCheck");
                GameConsole.Click(GameObject.Find("Cube"));
                // One click logs one entry holding the press and release points, and both are the
                // same point, (120, 80, 0).
                Assert.Equal(new[] { "(120.0, 80.0, 0.0) : (120.0, 80.0, 0.0)" }, play.Log);
                Engine.RunFor(0.5f);
                // Half a second later the field of view has reached 40. The second click brings it
                // back to 60 and logs its own entry. The asserts compare to three decimals.
                Assert.Equal(40f, Camera.main.fieldOfView, 3);
                GameConsole.Click(GameObject.Find("Cube"));
                Engine.RunFor(0.5f);
                Assert.Equal(2, play.Log.Count);
                Assert.Equal(60f, Camera.main.fieldOfView, 3);
            }
        }

        [Theory]
        [InlineData("OnTapStart", "MainGame")]
        [InlineData("OnTapLoad", "SaveLoad")]
        [InlineData("OnTapConfig", "Config")]
        [InlineData("OnTapGallery", "Gallery")]
        public void EachUtageTitleTapClosesTheTitleAndOpensItsView(string tap, string view)
        {
            using (var play = new Play())
            {
                play.Load("UtageUguiTitle");
                // The tap handler is called by name on Title with no arguments, as a button would
                // call it.
                GameConsole.Call(GameObject.Find("Title"), tap, new string[0]);
                var views = new[] { "Title", "MainGame", "SaveLoad", "Config", "Gallery" };
                // Each view's activeSelf must equal whether it is the expected view, so Title
                // itself ends inactive and the other three views stay closed.
                Assert.Equal(views.Select(v => v == view), views.Select(v => Engine.FindAny(v).activeSelf));
                // The BootCustomProjectSetting in the scene has made its CustomProjectSetting the
                // singleton Instance.
                Assert.Same(Object.FindObjectOfType<BootCustomProjectSetting>().CustomProjectSetting, Utage.CustomProjectSetting.Instance);
            }
        }
    

        [Fact]
        public void SceneLoadAsyncTestLoadsAbstractTestAtAKeyPressLoggingItsProgressAndGoesWithItsScene()
        {
            using (var play = new Play())
            {
                play.Load("SceneLoadAsyncTest");
                Engine.RunFor(1f);
                Assert.Equal("SceneLoadAsyncTest", Application.loadedLevelName);  // nothing loads without a key
                Assert.Empty(play.Log);
                // The key starts the load, and RunUntil waits up to 5 s for AbstractTest to become
                // the loaded level.
                GameConsole.Execute("key X");
                Assert.True(Engine.RunUntil(() => Application.loadedLevelName == "AbstractTest", 5));
                Engine.RunFor(2.5f);  // its coroutine went with its scene: no "LoadComplete!!"
                // Progress is logged in steps of 30 up to 90, followed by AbstractTest's own two
                // entries.
                Assert.Equal(new[] { "Loadding...0", "Loadding...30", "Loadding...60", "Loadding...90", "cc", "ffff" }, play.Log);
            }
        }

        [Fact]
        public void RxThreadMovesItsSphereAndLogsSelectSubEverySecondRetryingAfterEveryThirdValueUntilItsSceneGoes()
        {
            using (var play = new Play())
            {
                play.Load("RxThread");
                Engine.RunFor(0.5f);
                // The bounds allow for one frame past the half second at that speed.
                Assert.InRange(GameObject.Find("Sphere").transform.position.x, 2.5f, 2.6f);  // 5 a second, linear
                Assert.True(Engine.RunUntil(() => play.Log.Count >= 8, 10));
                // Each second the pipeline logs select and then sub. After the third value it
                // fails with "ex", logs the exception and retries from the start, as entries 4 to
                // 7 repeat the pattern.
                Assert.Equal(new[] { "select", "sub", "select" }, play.Log.Take(3));
                Assert.StartsWith("System.Exception: ex", play.Log[3]);
                Assert.Equal(new[] { "select", "sub", "select", "sub" }, play.Log.Skip(4).Take(4));

                // Its pipeline goes with its scene.
                play.Log.Clear();
                // The log was cleared just before, so any entry after the load must come from
                // AbstractTest or from a pipeline that outlived its scene. Three seconds with only
                // "cc" and "ffff" show that none did.
                play.Load("AbstractTest");
                Engine.RunFor(3f);
                Assert.Equal(new[] { "cc", "ffff" }, play.Log);
            }
        }

        [Fact]
        public void MagicDebugIsIdleUntilCreateCoLogsCoThreeTimesASecondApart()
        {
            using (var play = new Play())
            {
                play.Load("MagicDebug");
                Engine.RunFor(1f);
                Assert.Empty(play.Log);
                GameConsole.Call(GameObject.Find("MagicDebug"), "CreateCo", new string[0]);
                // Nothing was logged before the call. After it the coroutine logs "co" twice by
                // 2.5 s and a third time within the next second.
                Engine.RunFor(2.5f);
                Assert.Equal(new[] { "co", "co" }, play.Log);
                Engine.RunFor(1f);
                Assert.Equal(3, play.Log.Count);
            }
        }

        /// <summary>Nothing in the game makes a DelegateTest: its own calls show what it does.</summary>
        [Fact]
        public void DelegateTestGivesTheTargetItsDelegateAtTheFirstStep()
        {
            using (var play = new Play())
            {
                // The Play is used only for its Log; no scene is loaded.
                var target = new TargetTest();
                target.Action();
                // Set is an iterator, so building it runs none of its body. Del stays null until
                // the first MoveNext, and the earlier Action call logs nothing.
                IEnumerator set = new DelegateTest().Set(target);
                Assert.Null(target.Del);
                set.MoveNext();
                target.Action();
                Assert.Equal(new[] { "Del!!!" }, play.Log);
            }
        }
    }
}
