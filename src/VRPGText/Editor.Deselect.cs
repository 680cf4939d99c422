using System.Collections.Generic;

using System.ComponentModel;
using System.Windows.Forms;

using AcknexWrapper;

namespace VRPGText
{
    public partial class Editor : Form
    {
        private IEnumerable<ScheduleMethod> deselectEntityMethod()
        {
            if (tempEntity != null)
            {
                // Type 3 gets normalMap_Mat only when the entity has a second skin.
                if (tempEntity.ent_getskin(2) != null && tempEntity.skills[19] == 3 && tempEntity.skills[16] == 0)
                    tempEntity.material = normalMap_Mat;
                // Type 2 in state 0 gets a fresh material; in state 1 it gets gras_Mat.
                if (tempEntity.skills[19] == 2 && tempEntity.skills[16] == 0)
                    tempEntity.material = MATERIAL.mtl_create();
                else if (tempEntity.skills[19] == 2 && tempEntity.skills[16] == 1)
                    tempEntity.material = gras_Mat;
                tempEntity.skills[22] = 0;
            }
            // This waits one frame even when there is no temporary entity.
            yield return ScheduleMethod.wait(1);
        }

#if UNFINISHED
        private IEnumerable<ScheduleMethod> HideClippedEntities()
        {
            EngVar.you = ENTITY.ent_next(null);
            while (EngVar.you != null)
            {
                if (EngVar.you.CLIP1)
                {
                    EngVar.you.INVISIBLE = true;
                    EngVar.you.ent_purge();
                }
                else
                {
                    EngVar.you.INVISIBLE = false;
                }
                // One entity is handled per frame; the current one is kept locally across the
                // wait, so the walk resumes from the entity it last handled.
                ENTITY current = EngVar.you;
                yield return ScheduleMethod.wait(1);
                EngVar.you = ENTITY.ent_next(current);
            }
            // This runs only after the loop has visited every entity.
            ScheduleMethod.executeEventVoid(new EventVoid(cleanTextureChache));
        }
#endif
    }
}
