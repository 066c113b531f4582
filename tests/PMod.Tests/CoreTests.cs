/*
 * Unit tests for the event bus ordering and payload routing, the endless-category check and the
 * conversion of triangle lists and strips into line vertices. Each test builds its own objects, so
 * a new EventBus here is separate from the singleton the host uses.
 */
using System.Collections.Generic;
using PMod.Category;
using PMod.Common.DataStructure;
using UnityEngine;
using Xunit;

namespace PMod.Tests
{
    public class CoreTests
    {
        [Fact]
        public void EventBusRunsHandlersByPriorityThenSubscriptionOrder()
        {
            var bus = new EventBus();
            var calls = new List<string>();
            // Insertion traced: late gives [late]; first (0) finds no priority at or below 0, so
            // it goes to index 0; second goes after first; early (-1) finds none at or below -1,
            // giving [early, first, second, late].
            bus.On(VOID_EVENT.GAME_PHYSICS_TICK, "late", 5, () => calls.Add("late"));
            bus.On(VOID_EVENT.GAME_PHYSICS_TICK, "first", 0, () => calls.Add("first"));
            bus.On(VOID_EVENT.GAME_PHYSICS_TICK, "second", 0, () => calls.Add("second"));
            bus.On(VOID_EVENT.GAME_PHYSICS_TICK, "early", -1, () => calls.Add("early"));
            // Subscribed to a different event so the test can show it does not run on a tick emit.
            bus.On(VOID_EVENT.GAME_PHYSICS_STOP, "other", 0, () => calls.Add("other event"));

            bus.Emit(VOID_EVENT.GAME_PHYSICS_TICK);

            Assert.Equal(new[] { "early", "first", "second", "late" }, calls);
        }

        [Fact]
        public void EventBusHandsThePayloadToItsEventOnly()
        {
            var bus = new EventBus();
            var received = new List<RunID>();
            bus.On<RUN_ID_EVENT, RunID>(RUN_ID_EVENT.OVERWORLD_MISSION_CONFIRM, "test", 0, received.Add);
            var runId = new RunID { mission = DefineEnum.GAMEINFO_MIS.URSA, category = CATEGORY_TAG.ENDLESS };

            // The hover emit carries the same payload but is keyed by a different enum value, so
            // only the confirm reaches the handler.
            bus.Emit(RUN_ID_EVENT.OVERWORLD_MISSION_HOVER, runId);
            bus.Emit(RUN_ID_EVENT.OVERWORLD_MISSION_CONFIRM, runId);

            Assert.Equal(new[] { runId }, received);
        }

        [Theory]
        [InlineData(CATEGORY_TAG.ENDLESS, true)]
        [InlineData(CATEGORY_TAG.ENDLESS_OTHER, true)]
        [InlineData(CATEGORY_TAG.ANY, false)]
        [InlineData(CATEGORY_TAG.RBA_TAURUS_UMBRELLA, false)]
        public void OnlyTheEndlessCategoriesAreEndless(CATEGORY_TAG category, bool endless)
        {
            Assert.Equal(endless, CategoryHelper.IsCategoryEndless(category));
        }

        [Fact]
        public void TriangleListGivesThreeEdgesPerTriangleRaised()
        {
            // Six vertices with a step of 3 make two triangles of six points each, 12 in all; w is
            // 9 to show it is dropped.
            var list = new TriangleGroup
            {
                isTriStrip = false,
                vertices = new[]
                {
                    new Vector4(0, 0, 0, 9), new Vector4(1, 0, 0, 9), new Vector4(0, 0, 1, 9),
                    new Vector4(5, 5, 5, 9), new Vector4(6, 5, 5, 9), new Vector4(5, 5, 6, 9),
                }
            };

            var lines = list.ToGlVertices(0.5f);

            Assert.Equal(12, lines.Count);
            Assert.Equal(new[] { V(0, 0.5f, 0), V(1, 0.5f, 0), V(1, 0.5f, 0), V(0, 0.5f, 1), V(0, 0.5f, 1), V(0, 0.5f, 0) },
                lines.GetRange(0, 6));
            // The second triangle starts at index 6, with y raised from 5 to 5.5.
            Assert.Equal(V(5, 5.5f, 5), lines[6]);
        }

        [Fact]
        public void TriangleStripMakesATriangleOfEachRunOfThree()
        {
            // Four vertices with a step of 1 give triangles at i = 0 and i = 1, since i + 2 must
            // stay below 4; the second uses vertices 1, 2 and 3.
            var strip = new TriangleGroup
            {
                isTriStrip = true,
                vertices = new[] { new Vector4(0, 0, 0, 0), new Vector4(1, 0, 0, 0), new Vector4(0, 0, 1, 0), new Vector4(1, 0, 1, 0) }
            };

            var lines = strip.ToGlVertices(1f);

            Assert.Equal(12, lines.Count);
            Assert.Equal(new[] { V(1, 1, 0), V(0, 1, 1), V(0, 1, 1), V(1, 1, 1), V(1, 1, 1), V(1, 1, 0) },
                lines.GetRange(6, 6));
        }

        private static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);
    }
}
