using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Timers;

using System.Windows.Forms;

using System.Xml.Serialization;

using System.Collections;

using AcknexWrapper;

using Application = System.Windows.Forms.Application;


namespace VRPGText {
	public partial class Editor : Form {
		#region Background Processes 
		
		#region entity detection
		/// <summary>
		/// Runs as a scheduled step. It copies the hide-sky checkbox onto both the sky entity and
		/// the map's saved sky attributes, so what the editor shows and what is saved stay the
		/// same. Nothing happens when there is no map or no sky entity.
		/// </summary>
		public IEnumerable<ScheduleMethod> sky_update() {
			if(current_Map_Object != null) {
				if(skyEntity != null) {
					if(Editor_Sky.hideSky_checkBox.Checked) {
						skyEntity.INVISIBLE =true;
						current_Map_Object.skyAttributes.noSky = true;
					} else {
						skyEntity.INVISIBLE =false;
						current_Map_Object.skyAttributes.noSky = false;
					}
				}
			}
			yield return ScheduleMethod.wait(1);
		}
		/// <summary>
		/// Sends the unlit checkbox to the entity being placed while place mode is on, or to the
		/// selected entity while it is off. It does nothing while the selection reads "NONE".
		/// </summary>
		public IEnumerable<ScheduleMethod> unlit_Update() {
			if(selectedEntity.Text != "NONE") {
				if(flyingEntity != null && Place_Mode_checkBox.Checked) {
					if(ent_Unlit_CheckBox.Checked) {
						flyingEntity.UNLIT = true;
					} else if(!ent_Unlit_CheckBox.Checked) {
						flyingEntity.UNLIT = false;
					}
				}
				if(tempEntity != null && !Place_Mode_checkBox.Checked) {
					if(ent_Unlit_CheckBox.Checked) {
						tempEntity.UNLIT = true;
						// For a selected object, the saved flag is written as 1 or 0 and saved
						// again straight away, so the unlit state is kept with the object and not
						// only shown in the view.
						if(tempEntity_YRPGObject != null) {
							tempEntity_YRPGObject.flags.unlit = 1;
							saveTempEntity();
						}
					} else if(!ent_Unlit_CheckBox.Checked) {
						tempEntity.UNLIT = false;
						if(tempEntity_YRPGObject != null) {
							tempEntity_YRPGObject.flags.unlit = 0;
							saveTempEntity();
						}
					}
				}
			}
			// The property panel refresh is posted through BeginInvoke so it runs on the UI thread
			// and not on the scheduler's thread.
			ent_Unlit_CheckBox.BeginInvoke(new Action(enableUnlitBox));
			yield break;
		}
#if OTHER_ENGINE_API
		public IEnumerable<ScheduleMethod> check_Affected_Objects() {
			// Traces straight down through the current "you" entity, from 5000 units above it to
			// 100 below. Any hit queues removeAffectedObjects through the thread-safe event queue
			// instead of calling it here.
			if(ENTITY.c_trace(new Vector(EngVar.you.x, EngVar.you.y, EngVar.you.z + 5000), new Vector(EngVar.you.x, EngVar.you.y, EngVar.you.z - 100), 67108864) > 0) {
				Scheduler.AddEventVoidThreadSafe(new EventVoid(removeAffectedObjects));
			}
			yield break;
		}
#endif
		#endregion
		#region Build Map Lines
		/// <summary>
		/// Rebuilds the whole tile grid. It removes the ground template and every entity with
		/// skills[19] set to 1, creates one flat 128-unit tile for each grid cell and records each
		/// cell in gridLine. Then it saves the map to the temp file.
		/// </summary>
		public IEnumerable<ScheduleMethod> create_localForeign_terrain() {
			// Clear Grid that exists out of range 
			if(groundEntity != null) {
				groundEntity.INVISIBLE = true;
				if(groundEntity.ent_getskin(1) != null) groundEntity.ent_getskin(1).bmap_purge();
				groundEntity.ent_purge();
				groundEntity.ent_remove();
				groundEntity.ptr_remove();
			}
			current_Map_Object.gridLine.Clear();
			// Entities with skills[19] equal to 1 are grid or ground pieces. The template and the
			// temporary ground set this mark so this sweep clears them.
			for (EngVar.you=ENTITY.ent_next(null); EngVar.you!=null; ) {
				ENTITY you = EngVar.you;
				EngVar.you=ENTITY.ent_next(you);
				if (you.skills[19]==1) {
					you.ent_remove();
				}
			}
			
			#region Forloop
			// Build The Grid
			double gridY_Range = current_Map_Object.customSizeY / 2d;
			int gridRange_integ_01Y = 0;
			int gridRange_integ_02Y = 0;
			if (Math.IEEERemainder(gridY_Range, 2) < 0) {
				gridRange_integ_01Y = current_Map_Object.customSizeY / 2;
				gridRange_integ_02Y = current_Map_Object.customSizeY - gridRange_integ_01Y ;
			} else if (Math.IEEERemainder(gridY_Range, 2) > 0) {
				gridRange_integ_01Y = current_Map_Object.customSizeY / 2;
				gridRange_integ_02Y = current_Map_Object.customSizeY - gridRange_integ_01Y ;
			} else if (Math.IEEERemainder(2, gridY_Range) == 0 && gridY_Range > 0 || Math.IEEERemainder(2, gridY_Range) == 0 && gridY_Range > 0){
				gridRange_integ_01Y = current_Map_Object.customSizeY / 2 ;
				gridRange_integ_02Y = current_Map_Object.customSizeY / 2 ;
			} else if ((int)gridY_Range *2 == current_Map_Object.customSizeY) {
				gridRange_integ_01Y = current_Map_Object.customSizeY/ 2 ;
				gridRange_integ_02Y = current_Map_Object.customSizeY / 2 ;
			}
			if (gridY_Range==0) {
				gridRange_integ_01Y = 1;
			}
			double gridX_Range = current_Map_Object.customSizeX / 2d;
			int gridRange_integ_01X = 0;
			int gridRange_integ_02X = 0;
			if (Math.IEEERemainder(gridX_Range, 2) < 0) {
				gridRange_integ_01X = current_Map_Object.customSizeX / 2;
				gridRange_integ_02X = current_Map_Object.customSizeX - gridRange_integ_01X ;
			} else if (Math.IEEERemainder(gridX_Range, 2) > 0) {
				gridRange_integ_01X = current_Map_Object.customSizeX / 2;
				gridRange_integ_02X = current_Map_Object.customSizeX - gridRange_integ_01X ;
			} else if (Math.IEEERemainder(2, gridX_Range) == 0 && gridX_Range > 0 || Math.IEEERemainder(2, gridX_Range) == 0 && gridX_Range > 0){
				gridRange_integ_01X = current_Map_Object.customSizeX / 2 ;
				gridRange_integ_02X = current_Map_Object.customSizeX / 2 ;
			} else if ((int)gridX_Range *2 == current_Map_Object.customSizeX) {
				gridRange_integ_01X = current_Map_Object.customSizeX/ 2 ;
				gridRange_integ_02X = current_Map_Object.customSizeX / 2 ;
			}
			if (gridX_Range==0) {
				gridRange_integ_01X = 1;
			}
			// The X columns run from minus the lower half up to the upper half minus 1. For size 5
			// that is i = -2 to 2. The Y upper half is negated so the first inner loop can count j
			// downward from 0.
			gridRange_integ_01X = (gridRange_integ_01X)*-1;
			gridRange_integ_02Y = (gridRange_integ_02Y) * -1;
			for(int i = gridRange_integ_01X; i < gridRange_integ_02X ; i++) {
				// The Y rows go from 0 down to the negated upper half, and then from 0 up to the
				// lower half minus 1. Cells sit 128 units apart, so j = -3 is at y = -384.
				for(int j = 0; j > gridRange_integ_02Y - 1; j--) {
					ENTITY.ent_create(this.yed_Ptr.returnPath() + "\\Maps\\Tiles\\TileFlat.mdl", new Vector(((128) * (double)i), (128) * ((double)j), 0), new EventIntPtr(create_tempGround));
					
					Editor_Grid newGrid = new Editor_Grid(new vector(((128 * (decimal)i)), ((128 * (decimal)j)), 0));
					this.current_Map_Object.gridLine.Add(newGrid);
				}
				for(int j = 0; j < gridRange_integ_01Y; j++) {
					ENTITY.ent_create(this.yed_Ptr.returnPath() + "\\Maps\\Tiles\\TileFlat.mdl", new Vector(((128) * (double)i), (128) * ((double)j), 0), new EventIntPtr(create_tempGround));
					
					Editor_Grid newGrid = new Editor_Grid(new vector(((128 * (decimal)i)), ((128 * (decimal)j)), 0));
					this.current_Map_Object.gridLine.Add(newGrid);
				}
			}
			
			// Saves a working copy to Maps\temp_<mapDesignation>.ymp beside the application path
			// after each rebuild.
			SerializeYMAPToXML(new ymap() {
			                   	Editor_Object_Save = current_Map_Object
			                   }, this.yed_Ptr.returnPath() + "\\Maps\\temp_"+ current_Map_Object.mapDesignation + ".ymp");
			#endregion
			yield break;
		}
		/// <summary>
		/// Does the same as create_localForeign_terrain but only rebuilds the gridLine records and
		/// the temp save. No tile entities are created.
		/// </summary>
		public IEnumerable<ScheduleMethod> create_localMap_terrain() {
			if(groundEntity != null) {
				groundEntity.INVISIBLE = true;
				if(groundEntity.ent_getskin(1) != null) groundEntity.ent_getskin(1).bmap_purge();
				groundEntity.ent_purge();
				groundEntity.ent_remove();
				groundEntity.ptr_remove();
			}
			current_Map_Object.gridLine.Clear();
			for (EngVar.you=ENTITY.ent_next(null); EngVar.you!=null; ) {
				ENTITY you = EngVar.you;
				EngVar.you=ENTITY.ent_next(you);
				if (you.skills[19]==1) {
					you.ent_remove();
				}
			}
			#region Forloop
			// Build The Grid
			double gridY_Range = current_Map_Object.customSizeY / 2d;
			int gridRange_integ_01Y = 0;
			int gridRange_integ_02Y = 0;
			if (Math.IEEERemainder(gridY_Range, 2) < 0) {
				gridRange_integ_01Y = current_Map_Object.customSizeY / 2;
				gridRange_integ_02Y = current_Map_Object.customSizeY - gridRange_integ_01Y ;
			} else if (Math.IEEERemainder(gridY_Range, 2) > 0) {
				gridRange_integ_01Y = current_Map_Object.customSizeY / 2;
				gridRange_integ_02Y = current_Map_Object.customSizeY - gridRange_integ_01Y ;
			} else if (Math.IEEERemainder(2, gridY_Range) == 0 && gridY_Range > 0 || Math.IEEERemainder(2, gridY_Range) == 0 && gridY_Range > 0){
				gridRange_integ_01Y = current_Map_Object.customSizeY / 2 ;
				gridRange_integ_02Y = current_Map_Object.customSizeY / 2 ;
			} else if ((int)gridY_Range *2 == current_Map_Object.customSizeY) {
				gridRange_integ_01Y = current_Map_Object.customSizeY/ 2 ;
				gridRange_integ_02Y = current_Map_Object.customSizeY / 2 ;
			}
			if (gridY_Range==0) {
				gridRange_integ_01Y = 1;
			}
			double gridX_Range = current_Map_Object.customSizeX / 2d;
			int gridRange_integ_01X = 0;
			int gridRange_integ_02X = 0;
			if (Math.IEEERemainder(gridX_Range, 2) < 0) {
				gridRange_integ_01X = current_Map_Object.customSizeX / 2;
				gridRange_integ_02X = current_Map_Object.customSizeX - gridRange_integ_01X ;
			} else if (Math.IEEERemainder(gridX_Range, 2) > 0) {
				gridRange_integ_01X = current_Map_Object.customSizeX / 2;
				gridRange_integ_02X = current_Map_Object.customSizeX - gridRange_integ_01X ;
			} else if (Math.IEEERemainder(2, gridX_Range) == 0 && gridX_Range > 0 || Math.IEEERemainder(2, gridX_Range) == 0 && gridX_Range > 0){
				gridRange_integ_01X = current_Map_Object.customSizeX / 2 ;
				gridRange_integ_02X = current_Map_Object.customSizeX / 2 ;
			} else if ((int)gridX_Range *2 == current_Map_Object.customSizeX) {
				gridRange_integ_01X = current_Map_Object.customSizeX/ 2 ;
				gridRange_integ_02X = current_Map_Object.customSizeX / 2 ;
			}
			if (gridX_Range==0) {
				gridRange_integ_01X = 1;
			}
			
			gridRange_integ_01X = (gridRange_integ_01X)*-1;
			gridRange_integ_02Y = (gridRange_integ_02Y) * -1;
			for(int i = gridRange_integ_01X; i < gridRange_integ_02X ; i++) {
				for(int j = 0; j > gridRange_integ_02Y - 1; j--) {
					Editor_Grid newGrid = new Editor_Grid(new vector(((128 * (decimal)i)), ((128 * (decimal)j)), 0));
					this.current_Map_Object.gridLine.Add(newGrid);
				}
				for(int j = 0; j < gridRange_integ_01Y; j++) {
					Editor_Grid newGrid = new Editor_Grid(new vector(((128 * (decimal)i)), ((128 * (decimal)j)), 0));
					this.current_Map_Object.gridLine.Add(newGrid);
				}
			}
			
			SerializeYMAPToXML(new ymap() {
			                   	Editor_Object_Save = current_Map_Object
			                   }, this.yed_Ptr.returnPath() + "\\Maps\\temp_"+ current_Map_Object.mapDesignation + ".ymp");
			#endregion
			yield break;
		}
		/// <summary>
		/// Swaps the ground template for the one that matches the map size string. It stops at once
		/// when there is no ground entity to replace.
		/// </summary>
		public IEnumerable<ScheduleMethod>create_interface_terrain() {
			if(groundEntity != null) {
				groundEntity.INVISIBLE = true;
				if(groundEntity.ent_getskin(1) != null) groundEntity.ent_getskin(1).bmap_purge();
				groundEntity.ent_purge();
				groundEntity.ent_remove();
				groundEntity.ptr_remove();
			} else {
				yield break;
			}
			
			if(current_Map_Object.size.Equals("8")) {
				this.groundEntity = ENTITY.ent_create(this.yed_Ptr.returnPath() + "\\Maps\\Templates\\8x8.mdl", new Vector(), null);
			}
			if(current_Map_Object.size.Equals("16")) {
				this.groundEntity = ENTITY.ent_create(this.yed_Ptr.returnPath() + "\\Maps\\Templates\\16x16.mdl", new Vector(), null);
			}
			if(current_Map_Object.size.Equals("32")) {
				this.groundEntity = ENTITY.ent_create(this.yed_Ptr.returnPath() + "\\Maps\\Templates\\32x32.mdl", new Vector(), null);
			}
			if(current_Map_Object.size.Equals("64")) {
				this.groundEntity = ENTITY.ent_create(this.yed_Ptr.returnPath() + "\\Maps\\Templates\\64x64.mdl", new Vector(), null);
			}
			// The new template gets its own material, the grid-line skin in slot 1 and the
			// skills[19] mark, so the next grid rebuild removes it.
			this.groundEntity.material = MATERIAL.mtl_create();
			this.groundEntity.ent_setskin(this.BMAP_DICTIONARY["YRPG_Template_Grid_Line.png"], 1);
			this.groundEntity.skills[19] = 1;
			yield return ScheduleMethod.wait(1);
		}
	#endregion
		/// <summary>
		/// Wraps an engine-created entity as the temporary ground. It marks it with skills[19] so
		/// grid rebuilds clear it, and clones the skin before slot 1 is replaced with the grid-line
		/// bitmap.
		/// </summary>
		public IEnumerable<ScheduleMethod> create_tempGround(IntPtr entityPointer) {
			this.tempGround = ENTITY.createFromPointer(entityPointer);
			tempGround.skills[19] = 1;
			tempGround.group = 4;
			tempGround.ent_cloneskin();
			tempGround.material = MATERIAL.mtl_create();
			tempGround.ent_setskin(this.BMAP_DICTIONARY["YRPG_Template_Grid_Line.png"], 1);
			yield return ScheduleMethod.wait(1);
		}
		#region Sky
		/// <summary>
		/// Applies the chosen sky texture and records its name in the map's sky attributes. An
		/// empty name changes nothing, and the name must be a key in BMAP_SKY_DICTIONARY.
		/// </summary>
		public IEnumerable<ScheduleMethod> get_SkyTexture() {
			if (!skyTexture.Equals("")) {
				if (skyEntity!=null) {
					skyEntity.ent_setskin(this.BMAP_SKY_DICTIONARY[skyTexture],1);
					if(current_Map_Object != null)
					{
						current_Map_Object.skyAttributes.texture_Sky = skyTexture;
					}
				}
			}
			yield break;
		}	
		#endregion
		#endregion
	}
}
