/*
 * Tests the engine wrapper directly, with no editor running. An entity's action runs as a
 * Scheduler routine that is given the new entity's pointer. c_trace reports its hit through you,
 * hit and target, and it skips groups passed to c_ignore. The two name functions return the
 * model's bare file name and the path as it was given. Each test opens the engine itself and
 * closes it again.
 */
using System;
using System.Collections.Generic;
using AcknexWrapper;
using Xunit;

namespace YED.Tests
{
    /// <summary>
    /// The engine calls the editor makes through the wrapper: entities with actions, traces,
    /// groups and names.
    /// </summary>
    [Collection("Engine")]
    public class EngineTests
    {
        /// <summary>
        /// These fields are shared between the routines below and the test method, which reads them
        /// after the Scheduler has stopped.
        /// </summary>
        ENTITY created;
        IntPtr actionPointer;
        double frameOfAction = -1;

        IEnumerable<ScheduleMethod> action(IntPtr p)
        {
            actionPointer = p;
            // The action first waits two frames, so frameOfAction is expected at created_at + 2.
            yield return 2;
            frameOfAction = EngVar.total_frames;
        }

        IEnumerable<ScheduleMethod> createWithAction()
        {
            yield return 1;
            created = ENTITY.ent_create("Models\\tree.mdl", new Vector(1, 2, 3), new EventIntPtr(action));
            double created_at = EngVar.total_frames;
            // Five frames are longer than the action's two-frame wait, so frameOfAction is set
            // before it is checked.
            yield return 5;
            Assert.Equal(created_at + 2, frameOfAction);
            // Closing the engine ends the Scheduler, and the test method then goes on past
            // StartScheduler.
            Scheduler.CloseEngineAndScheduler();
        }

        [Fact]
        public void EntCreateRunsItsActionAsARoutineWithTheNewEntity()
        {
            EngFun.engine_open(null, null);
            // The asserts below rely on StartScheduler returning only after createWithAction has
            // closed the engine.
            Scheduler.StartScheduler(createWithAction);

            Assert.Equal(created.getIntPtr(), actionPointer);
            Assert.Equal(3, created.z);
        }

        [Fact]
        public void TheTraceFindsAMovedEntityUnlessItsGroupIsIgnored()
        {
            EngFun.engine_open(null, null);
            ENTITY block = ENTITY.ent_create("Maps\\Tiles\\Tile.mdl", null, null);
            block.x = 500;
            block.y = -300;
            block.z = 0;
            block.group = 2;

            Assert.True(ENTITY.c_trace(new Vector(500, -300, 1000), new Vector(500, -300, -10), 0) > 0);
            Assert.Equal(block, EngVar.you);
            Assert.Equal(block, EngVar.hit.entity);
            // The trace runs down from z 1000 and hits the block at height 64, even though the
            // block stands at z 0.
            Assert.Equal(64, EngVar.target.z);

            // Once group 2 is ignored, the same trace no longer reports the block, and target.z
            // reads 0.
            ENTITY.c_ignore(2, 0);
            Assert.True(ENTITY.c_trace(new Vector(500, -300, 1000), new Vector(500, -300, -10), 0) > 0);
            Assert.Null(EngVar.you);
            Assert.Null(EngVar.hit.entity);
            Assert.Equal(0, EngVar.target.z);
            EngFun.engine_close();
        }

        [Fact]
        public void StrForEntnameAndEntfileGiveTheModelsNames()
        {
            EngFun.engine_open(null, null);
            ENTITY tile = ENTITY.ent_create(".\\Sample\\Maps\\Tiles\\Tile.mdl", new Vector(), null);

            // str_for_entname gives only the file name, while str_for_entfile gives the path as
            // ent_create received it.
            Assert.Equal("Tile.mdl", tile.str_for_entname());
            Assert.Equal(".\\Sample\\Maps\\Tiles\\Tile.mdl", tile.str_for_entfile());
            EngFun.engine_close();
        }
    }
}
