/*
 * Scheduler steps, each an iterator yielding ScheduleMethod waits, that keep a selected map entity
 * and the editor's entity panel in sync. readyEntityData copies tempEntity's flags, skills and
 * scale into the panel's controls. For light entities it also finds the matching map record to
 * load its event and light settings. The check methods go the other way: each writes one checkbox
 * into the entity being placed, or into tempEntity and its map record, which is then saved.
 * Control updates go through BeginInvoke, so they are queued to the UI thread and run after this
 * code has moved on.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Media;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Serialization;
using AcknexWrapper;

using o = System.Object;



namespace VRPGText {
	public partial class Editor : Form
	{
		/// <summary>
		/// Queues createNewMap with the scheduler instead of calling it directly, then yields a
		/// wait of 1.
		/// </summary>
		public IEnumerable<ScheduleMethod> loadNewMap() {
			Scheduler.AddEventVoid(createNewMap);
			yield return ScheduleMethod.wait(1);
		}

		/// <summary>
		/// Does nothing except yield a single wait of -0.5 to the scheduler.
		/// </summary>
		public IEnumerable<ScheduleMethod> changeScale() {
			yield return ScheduleMethod.wait(-0.5);
		}

		/// <summary>
		/// Needs tempEntity to be set. It marks skills[22] and records whether the pick came from
		/// block mode before refreshing the panel. skills[19] picks the panel layout: 2 is a light
		/// entity and 3 a scalable terrain block.
		/// </summary>
		public IEnumerable<ScheduleMethod> readyEntityData()
		{
			tempEntity.material = selectEntityPicture;
			tempEntity.skills[22] = 1;
			if(blockMode)
				tempEntityFromBlockMode = true;

			// All these calls are queued to the same UI thread in order, so the entity file
			// display updates before the flag checkboxes.
			selectedEntity.BeginInvoke(new Action(showMouseEntityFile));

			if(tempEntity.OVERLAY == true)
				entityOverlay.BeginInvoke(new Action(delegate() { entityOverlay.Checked = true; }));
			else
			{
				if(tempEntity.OVERLAY == false)
					entityOverlay.BeginInvoke(new Action(delegate() { entityOverlay.Checked = false; }));
			}
			if(tempEntity.TRANSLUCENT == true)
				entityTranslucent.BeginInvoke(new Action(delegate() { entityTranslucent.Checked = true; }));
			else

			{
				if(tempEntity.TRANSLUCENT == false)
					entityTranslucent.BeginInvoke(new Action(delegate() { entityTranslucent.Checked = false; }));
			}
			if(tempEntity.PASSABLE == true)
				entityPassable.BeginInvoke(new Action(delegate() { entityPassable.Checked = true; }));
			else
			{
				if(tempEntity.PASSABLE == false)
					entityPassable.BeginInvoke(new Action(delegate() { entityPassable.Checked = false; }));
			}
			if(tempEntity.BRIGHT == true)
				entityBright.BeginInvoke(new Action(delegate() { entityBright.Checked = true; }));
			else
			{
				if(tempEntity.BRIGHT == false)
					entityBright.BeginInvoke(new Action(delegate() { entityBright.Checked = false; }));
			}
			if(tempEntity.SHADOW == true)
				entityShadow.BeginInvoke(new Action(delegate() { entityShadow.Checked = true; }));
			else
			{
				if(tempEntity.SHADOW == false)
					entityShadow.BeginInvoke(new Action(delegate() { entityShadow.Checked = false; }));
			}
			if(tempEntity.UNLIT == true)
				ent_Unlit_CheckBox.BeginInvoke(new Action(delegate() { ent_Unlit_CheckBox.Checked = true; }));
			else
			{
				if(tempEntity.UNLIT == false)
					ent_Unlit_CheckBox.BeginInvoke(new Action(delegate() { ent_Unlit_CheckBox.Checked = false; }));
			}
			//player checkbox
			if(tempEntity.skills[17] == 1)
			{
				// A player entity gets the box checked and the event list disabled.
				entity_Player.BeginInvoke((Action) (() => entity_Player.Checked = true));
				whichEventForMapEditor.BeginInvoke((Action) (() => whichEventForMapEditor.Enabled = false));
			}
			else
			{
				// Only an exact 0 clears the player box and re-enables the event list; any other
				// value in skills[17] leaves both controls as they were.
				if(tempEntity.skills[17] == 0)
				{
					entity_Player.BeginInvoke((Action) (() => entity_Player.Checked = false));
					whichEventForMapEditor.BeginInvoke((Action) (() => whichEventForMapEditor.Enabled = true));
				}
			}
			//Invisible

			if(tempEntity.skills[14] == 1)
				entityInvisible_CheckBox.BeginInvoke((Action) (() => entityInvisible_CheckBox.Checked = true));
			else
				entityInvisible_CheckBox.BeginInvoke((Action) (() => entityInvisible_CheckBox.Checked = false));

			// The block height defaults to 1 and comes from scale_z, rounded to two decimals, only
			// for scalable blocks; for example 1.237 becomes 1.24.
			decimal scaleZ_ = 1;
			if(tempEntity.skills[19] == 3) {
				scaleZ_ = Math.Round(Convert.ToDecimal(tempEntity.scale_z), 2);
			}

			//scale
			double scale = Convert.ToDouble(entityScale.Value);
			// The spinner shows scale_x, with 0 treated as 1 so an unscaled entity does not
			// display a zero scale.
			scale = tempEntity.scale_x;
			if(scale == 0)
				scale = 1;
			entityScale.BeginInvoke((Action) (() => { entityScale.Value = (decimal) scale; }));

			//waving gras
			if(tempEntity.skills[16] == 1)
				ent_WavingGras_checkBox.BeginInvoke((Action) (() => ent_WavingGras_checkBox.Checked = true));
			else
				ent_WavingGras_checkBox.BeginInvoke((Action) (() => ent_WavingGras_checkBox.Checked = false));


			//Scale-3 or Light-2, if left then they are a terrain_block
			if(tempEntity.skills[19] == 2) {
				// Light entities show the light panel and flags, lock the scale control and reset
				// the pan, own-colour and light-range options before the stored values are loaded
				// below.
				entityLight_Groupbox.BeginInvoke((Action) (() => entityLight_Groupbox.Visible = true));
				entityFlags_Group.BeginInvoke((Action) (() => entityFlags_Group.Enabled = true));
				entity_Scale.BeginInvoke((Action) (() => entity_Scale.Enabled = false));
				ent_Pan.BeginInvoke((Action) (() => ent_Pan.Checked = false));
				
				entityMaxScale.BeginInvoke((Action) (() => entityMaxScale.Enabled = true));
				
				lightRange_GroupBox.BeginInvoke((Action) (() => lightRange_GroupBox.Enabled = true));
				color_GroupBox.BeginInvoke((Action) (() => color_GroupBox.Enabled = true));
				changeOwnColor_checkBox.BeginInvoke((Action) (() => changeOwnColor_checkBox.Checked = false));
				lightRange_GroupBox.BeginInvoke((Action) (() => lightRange_GroupBox.Enabled = false));
				lightRange_checkBox.BeginInvoke((Action) (() => lightRange_checkBox.Checked = false));
				    
				
				// Both strings start empty, so if no event matches, the item to select is the
				// event number followed by one space.
				string eventNumber = "";
				string eventName = "";

				if(tempEntity.skills[19] == 2) {
					// The entity's map record is found by matching skills[18] against each id in
					// entityList.
					for(int i = 0; i < current_Map_Object.entityList.Count; i++) {
						if(tempEntity.skills[18] == current_Map_Object.entityList[i].id && tempEntity.skills[19] == 2) {
							tempEntity_YRPGObject = current_Map_Object.entityList[i];

							eventNumber = tempEntity_YRPGObject.event_;
							selectingEvent = true;
							// Every event is checked, so if several share a fullID the last one's
							// name is used; event_ "3" with an event "3" named "Door" gives the
							// item "3 Door".
							foreach(Events eventi in eventList) {
								if(eventNumber.Trim().Equals(eventi.fullID))
								{
									eventName = eventi.name;
								}
							}
							whichEventForMapEditor
								.BeginInvoke((Action) (() =>
								                       whichEventForMapEditor.SelectedItem =
									                       current_Map_Object.entityList[i].event_ + " " + eventName));

							selectingEvent = false;
							    
							if(current_Map_Object.entityList[i].lightRange_Active)
							    lightRange_checkBox.BeginInvoke((Action) (() => lightRange_checkBox.Checked = true));
							else
							    lightRange_checkBox.BeginInvoke((Action) (() => lightRange_checkBox.Checked = false));
							    
							if(current_Map_Object.entityList[i].selfColor_Active)
							    changeOwnColor_checkBox.BeginInvoke((Action) (() => changeOwnColor_checkBox.Checked = true));
							else
							    changeOwnColor_checkBox.BeginInvoke((Action) (() => changeOwnColor_checkBox.Checked = false));
							
						    
							// The colour components are cut to int for the trackbars, while the
							// labels show the full value: x = 127.8 gives trackbar 127 and label
							// "127.8". A trackbar throws on the UI thread if the value is outside
							// its range.
							entityRedVecTrack.BeginInvoke(new Action(delegate() { entityRedVecTrack.Value = (int) current_Map_Object.entityList[i].lightRange_Value.x; }));
							entityRedValue.BeginInvoke(new Action(delegate() { entityRedValue.Text = current_Map_Object.entityList[i].lightRange_Value.x.ToString(); }));

							entityGreenVecTrack.BeginInvoke(new Action(delegate() { entityGreenVecTrack.Value = (int) current_Map_Object.entityList[i].lightRange_Value.y; }));
							entityGreenValue.BeginInvoke(new Action(delegate() { entityGreenValue.Text = current_Map_Object.entityList[i].lightRange_Value.y.ToString(); }));

							entityBlueVecTrack.BeginInvoke(new Action(delegate() { entityBlueVecTrack.Value = (int) current_Map_Object.entityList[i].lightRange_Value.z; }));
							entityBlueValue.BeginInvoke(new Action(delegate() { entityBlueValue.Text = current_Map_Object.entityList[i].lightRange_Value.z.ToString(); }));
							
							entityLightrange_trackbar.BeginInvoke(new Action(delegate() { entityLightrange_trackbar.Value = current_Map_Object.entityList[i].lightStrength; }));
							entityLightrange_Label.BeginInvoke(new Action(delegate() { entityLightrange_Label.Text = current_Map_Object.entityList[i].lightStrength.ToString(); }));
							// The queued lambdas read the shared loop variable i only when they
							// run. Breaking here keeps i on the matched index instead of letting
							// the loop move it on.
							break;
						}
					}
				}
			}
			else
			{
				if(tempEntity.skills[19] == 3)
				{
					//is a scalable terrain block
					foreach(Editor_Tile tile in current_Map_Object.tileList)
					{

						// The matching tile is kept in tempTile_YRPGObject; if several tiles share
						// the id, the last one wins.
						if(tempEntity.skills[18] == tile.id && tempEntity.skills[19] == 3)
						{
							tempTile_YRPGObject = tile;
						}

						try
						{
							// The height control is queued once for every tile in the list, each
							// time with the same scaleZ_, and not at all when tileList is empty.
							scaleZ_Block.BeginInvoke((Action) (() => { scaleZ_Block.Value = scaleZ_; }));
						}
						finally
						{

						}
					}
				}
			}

			// Clearing readEntityMode and enabling the delete option mark the panel load as
			// finished before the final wait.
			readEntityMode = false;
			activateDelOption = true;
			yield return ScheduleMethod.wait(1);
		}
		/// <summary>
		/// Applies the box to the entity being placed when place mode is on, otherwise to the
		/// selected tempEntity. Neither changes while the selection label reads "NONE".
		/// </summary>
		public IEnumerable<ScheduleMethod> checkTranslucent() {
			if(selectedEntity.Text != "NONE") {
				if(flyingEntity != null && Place_Mode_checkBox.Checked) {
					if(entityTranslucent.Checked)
						flyingEntity.TRANSLUCENT = true;
					else
					if(!entityTranslucent.Checked)
						flyingEntity.TRANSLUCENT = false;
				}

				// changing an already existing entity
				if(tempEntity != null && !Place_Mode_checkBox.Checked) {
					if(entityTranslucent.Checked == true) {
						tempEntity.TRANSLUCENT = true;
						// The map record gets 1 or 0 and is saved only when a map object is
						// linked; without one, only the live entity changes.
						if(tempEntity_YRPGObject != null)
						{
							tempEntity_YRPGObject.flags.translucent = 1;
							saveTempEntity();
						}
					} else
					if(entityTranslucent.Checked == false) {
						tempEntity.TRANSLUCENT = false;
						if(tempEntity_YRPGObject != null)
						{
							tempEntity_YRPGObject.flags.translucent = 0;
							saveTempEntity();
						}
					}
				}
			}
			// The refresh and the enable call run on the UI thread whether or not any entity was
			// changed.
			entityTranslucent.BeginInvoke((Action) (() => {
				entityTranslucent.Refresh();
				entityTranslucent.Invalidate();}));
			entityTranslucent.BeginInvoke(new Action(enableTranslucentBox));
			// Ends without yielding a wait, so this step gives the scheduler no delay.
			yield break;
		}
		/// <summary>
		/// Same flow as checkTranslucent for the overlay flag, storing 1 or 0 in flags.overlay
		/// before saving.
		/// </summary>
		public IEnumerable<ScheduleMethod> checkOverlay() {
			if(selectedEntity.Text != "NONE") {
				if(flyingEntity != null && Place_Mode_checkBox.Checked) {
					if(entityOverlay.Checked)
						flyingEntity.OVERLAY = true;
					else
					if(!entityOverlay.Checked)
						flyingEntity.OVERLAY = false;
				}

				// changing an already existing entity
				if(tempEntity != null && !Place_Mode_checkBox.Checked) {
					if(entityOverlay.Checked == true) {
						tempEntity.OVERLAY = true;
						if(tempEntity_YRPGObject != null)
						{
							tempEntity_YRPGObject.flags.overlay = 1;
							saveTempEntity();
						}
					} else
					if(entityOverlay.Checked == false) {
						tempEntity.OVERLAY = false;
						if(tempEntity_YRPGObject != null)
						{
							tempEntity_YRPGObject.flags.overlay = 0;
							saveTempEntity();
						}
					}
				}
			}
			// Queued even when the selection is "NONE", so the box is refreshed and re-enabled
			// either way.
			entityOverlay.BeginInvoke((Action) (() => entityOverlay.Refresh()));
			entityOverlay.BeginInvoke(new Action(enableOverlayBox));
			yield break;
		}
		/// <summary>
		/// Same flow for the passable flag: flags.passable is set to 1 or 0 and saved only when
		/// tempEntity_YRPGObject is linked.
		/// </summary>
		public IEnumerable<ScheduleMethod> checkPassable() {
			if(selectedEntity.Text != "NONE") {
				if(flyingEntity != null && Place_Mode_checkBox.Checked) {
					if(entityPassable.Checked)
						flyingEntity.PASSABLE = true;
					else
					if(!entityPassable.Checked)
						flyingEntity.PASSABLE = false;
				}

				// changing an already existing entity
				if(tempEntity != null && !Place_Mode_checkBox.Checked) {
					if(entityPassable.Checked == true) {
						tempEntity.PASSABLE = true;
						if(tempEntity_YRPGObject != null)
						{
							tempEntity_YRPGObject.flags.passable = 1;
							saveTempEntity();
						}
					} else
					if(entityPassable.Checked == false) {
						tempEntity.PASSABLE = false;
						if(tempEntity_YRPGObject != null)
						{
							tempEntity_YRPGObject.flags.passable = 0;
							saveTempEntity();
						}
					}
				}
			}
			// As with the other boxes, these UI calls are queued after any entity update has
			// already been applied.
			entityPassable.BeginInvoke((Action) (() => entityPassable.Refresh()));
			entityPassable.BeginInvoke(new Action(enablePassableBox));
			yield break;
		}
	}
}
