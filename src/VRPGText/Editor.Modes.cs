using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using AcknexWrapper;
using System.Linq;
using System.IO.Compression;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;
using Color = System.Drawing.Color;
using System.Security.Cryptography;
using VRPGText;

/**
 *
 *
 * The Editor-Class where all action takes place.
 *
 *
 **/


namespace VRPGText
{
	public partial class Editor : Form
	{

#if OTHER_ENGINE_API
		private void closeMapEditorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Scheduler.AddEventVoidThreadSafe(testload);
		}

		/// <summary>
		/// Runs as a scheduled coroutine queued thread-safely, so the tab is shown from the
		/// scheduler rather than directly from the menu click handler.
		/// </summary>
		private IEnumerable<ScheduleMethod> testload()
		{
			tabPage3.Show();
			yield return MainWait.WaitForMilliseconds(100);


		}
#endif

		private void editModeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Scheduler.AddEventVoid(deselectEntityMethod);
			Place_Mode_checkBox.Checked = false;
			EditMode.Visible = true;
			EntityMode.Visible = false;
			BlockMo.Visible = false;
			blockMode = false;
		}

		private void entityModeToolStripMenuItem_Click(object sender, EventArgs e)
		{

			useNormalMap_checkBox.Checked = false;

			if (!EntityMode.Visible)
			{
				if (tempEntity != null)
					Scheduler.AddEventVoid(deselectTempEntityMethod);

				if (flyingEntity != null)
					Scheduler.AddEventVoid(removeFlyingEntityMethod);

				flyingEntity = tempEntity;

				if (listBox1.SelectedIndex > -1)
					Scheduler.AddEventVoid(changeFlyingEntityModelMethod);

				listBox1.Enabled = false;


				if (flyingEntity == null)
				{
				
					entityLight_Groupbox.Enabled = false;
					entityFlags_Group.Enabled = false;
					entity_Scale.Enabled = false;
					ent_Pan.Enabled = false;
					entityMaxScale.Enabled = false;
					entityLight_Groupbox.Enabled = false;
 
				}
				else
				{

					
					entityLight_Groupbox.Enabled = true;
					entityFlags_Group.Enabled = true;
					entity_Scale.Enabled = true;
					ent_Pan.Enabled = true;
					entityMaxScale.Enabled = true;
					entityLight_Groupbox.Enabled = true;

				}

				if (tempEntity == null)
				{
					
					entityLight_Groupbox.Enabled = false;
					entityFlags_Group.Enabled = false;
					entity_Scale.Enabled = false;
					ent_Pan.Enabled = false;
					entityMaxScale.Enabled = false;
					entityLight_Groupbox.Enabled = false;

				}
				else
				{

					
					entityLight_Groupbox.Enabled = true;
					entityFlags_Group.Enabled = true;
					entity_Scale.Enabled = true;
					ent_Pan.Enabled = true;
					entityMaxScale.Enabled = true;
					entityLight_Groupbox.Enabled = true;
				}

				CubeTile.Checked = false;
				CylinderTile.Checked = false;
				flatCubeTile.Checked = false;
				flatCylinderTile.Checked = false;



				EditMode.Visible = false;
				EntityMode.Visible = true;
				BlockMo.Visible = false;
				blockMode = false;
			}
		}




		/// <summary>
		/// Per-frame coroutine for block mode. It loops forever, yielding once per pass, and drives
		/// the preview tiles from the mouse position, the wheel height and the move up/down
		/// checkboxes.
		/// </summary>
#if OTHER_ENGINE_API
		private IEnumerable<ScheduleMethod> blockModeFlying()
		{
			while (true)
			{

				if (modelCreate)
				{

					if (!modelCreateFinished)
					{

						Vector vStart = new Vector();
						vStart.X = my_3d.x;
						vStart.Y = my_3d.y;
						// The trace starts at the negated zero_level, and the hit below is
						// accepted only when its height lands within 0.5 of zero_level.
						vStart.Z = 0 - zero_level;

						// A trace vector 10000 long, turned by CalcDirection, so the line reaches
						// far enough to hit the ground plane.
						Vector vTrace = Global.NewVector(0, 0, 10000);

						WrapperMethods.CalcDirection(vStart, ref vTrace, 0);

						CHugeVector vector = Trace.Line( vStart, vTrace, (int)(IGNORE.CLUTTER | IGNORE.SPRITES));

						Vector v = Vec.ToVector(vector);
						Vector vTest = null;
						// Only hits within ±0.5 of the current layer height count as placements on
						// this layer. Any other hit falls to the else branch, which gives vTest a
						// zero vector.
						if (v.Z <= zero_level + 0.5 && v.Z >= zero_level - 0.5)
						{

							if (vTest == null)
							{

								vTest = new Vector();
							}
							vTest = v;
							Vector snapetest = new Vector();
							snapToGridVector(25, snapetest, v);


							// Scaling by 100, truncating and dividing again, all in integer
							// arithmetic, leaves the whole-number part of the snapped coordinate.
							// For example, 37.89 becomes 3789 / 100 = 37.
							mx = ((int)(100 * snapetest.X)) / 100;
							my = ((int)(100 * snapetest.Y)) / 100;


							if (squareTileFlyingModel != null)
							{
								// XNow == 0 marks a preview that was never placed, so there is no
								// earlier key to remove. Otherwise the previous cell's key is
								// dropped before the preview moves.
								if (squareTileFlyingModel.XNow == 0)
								{
									Model currentCube = (Model)squareTileFlyingModel.Clone();
									currentCube.X = mx;
									currentCube.Y = my;
									currentCube.Z = zero_level;

									squareTileFlyingModel = currentCube;

								}
								else
								{
									// The key is rebuilt from the integer casts of the old X and
									// Y, so it matches the "x-y" key the Add below wrote on the
									// previous pass.
									metaModelCreate.Remove((int)squareTileFlyingModel.X + "-" + (int)squareTileFlyingModel.Y);
									Model currentCube = (Model)squareTileFlyingModel.Clone();
									currentCube.X = mx;
									currentCube.Y = my;
									currentCube.Z = zero_level;

									squareTileFlyingModel = currentCube;

								}

							}
							// Keys take the form "x-y" (for example "37-12") and map to the layer
							// height. The old cell's key is removed above first, so Add does not
							// throw when the mouse stays on the same cell.
							metaModelCreate.Add(mx + "-" + my, (int)zero_level);
						}
						else
						{
							vTest = new Vector();
							vTest.X = 0;
							vTest.Y = 0;
							vTest.Z = 0;
						}

						if (vTest != null && Trace.hit != null)
						{
							if (tileFlyingModel != null)
							{
								// A first placement builds a fresh model at the snapped cell.
								// Later passes remove the old engine entity and clone it to the
								// trace hit, offset by the wheel height.
								if (tileFlyingModel.XNow == 0)
								{

									Vector vs = new Vector();
									vs.X = 20;
									vs.Y = 20;
									vs.Z = 20;

									// Models whose path contains "flat" are squashed to 0.1
									// height. All others are stretched to 4, or to 4 times
									// currentUpDown once they have been placed.
									if (modelToChoose.Contains("flat"))
									{

										changedFlyingModelScale = new Vector(1, 1, 0.1);
									}
									else
									{
										changedFlyingModelScale = new Vector(1, 1, 4);

									}

									Model currentCube = new Model(tileFlyingModel.ModelPath);
									xTile = (((int)(100 * Global.NewVector((int)my_3d.x, (int)my_3d.y, 0).X)) / 100);
									yTile = (((int)(100 * Global.NewVector((int)my_3d.x, (int)my_3d.y, 0).Y)) / 100);
									currentCube.X = mx;
									currentCube.Y = my;
									currentCube.Z = zero_level;
									currentCube.AttachToCamera = false;
									currentCube.RenderingInFront = false;
									currentCube.EngineObject.scale = changedFlyingModelScale;
									tileFlyingModel = currentCube;

								}
								else
								{
									tileFlyingModel.EngineObject.ent_remove();
									Vector vs = new Vector();
									vs.X = 20;
									vs.Y = 20;
									vs.Z = 20;

									if (modelToChoose.Contains("flat"))
									{
										changedFlyingModelScale = new Vector(1, 1, 0.1);
									}
									else
									{
										changedFlyingModelScale = new Vector(1, 1, 4 * currentUpDown);

									}

									Model currentCube = (Model)tileFlyingModel.Clone();
									currentCube.EngineObject.remove_script();
									currentCube.X = Vec.ToVector(Trace.hit.v.X).X;
									currentCube.Y = Vec.ToVector(Trace.hit.v.X).Y;
									// The Z offset is two units per wheel step. With currentUpDown
									// at -3, the tile sits at zero_level - 6.
									currentCube.Z = 2 * currentUpDown + (zero_level);
									currentCube.EngineObject.scale = changedFlyingModelScale;
									currentCube.AttachToCamera = false;
									currentCube.RenderingInFront = false;
									tileFlyingModel = currentCube;
								}
							}
						}

						// Waits one frame before copying the camera orientation, so my_3d follows
						// the camera as it stands after this frame.
						yield return MainWait.WaitTicks(0);

						my_3d.pan = camera.pan;
						my_3d.tilt = camera.tilt;


					}
					else
					{
						if (tileFlyingModel != null)
						{
							tileFlyingModel.EngineObject.ent_remove();

						}
						if (squareTileFlyingModel != null)
						{
							squareTileFlyingModel.EngineObject.ent_remove();

						}

					}

				}
				else
				{
					if (tileFlyingModel != null)
					{
						tileFlyingModel.EngineObject.ent_remove();

					}
					if (squareTileFlyingModel != null)
					{
						squareTileFlyingModel.EngineObject.ent_remove();

					}
				}



				if (wheelChange)
				{
					if (tileFlyingModel != null)
					{
						tileFlyingModel.EngineObject.remove_script();
					}


					// Clamps the wheel height to the range -10 to 0. Values at or below -10 snap
					// to -10, and values above 0 snap to 0.
					double vStart = -10;
					double vEnd = 0;
					if (currentUpDown <= vStart)
					{
						currentUpDown = vStart;
					}
					else if (currentUpDown > vEnd)
					{
						currentUpDown = vEnd;
					}
					if (modelCreateFinished)
					{
						string strName = "";
						CSV_File csv1;
						string folder = yed_Ptr.returnPath() + "\\Meshes\\TilesetBB.bb";
						string filename = System.IO.Path.GetFileName(folder);
						string folder2 = folder.Substring(0, folder.Length - filename.Length);

						csv1 = new CSV_File();
						csv1.LoadFile(folder);


						// Rows and columns from index 2 are scanned, so the first two rows and
						// columns of the CSV are skipped. Column 1 holds the model path that is
						// matched by substring. The last matching entry wins.
						for (int i = 2; i < csv1.DataTypes.Length; i++)
						{

							for (int j = 2; j < csv1.Data.Length; j++)
							{
								string test11 = modelToChoose.Replace("/", "\\");
								if (test11.Contains(csv1.Data[j][1]))
								{

									strName = csv1.Data[j][i];


								}



							}

						}


					}

					wheelChange = false;
				}

				// Models whose path contains "BB" are not built as the flying model.
				if (modelToChoose != "" && !modelToChoose.Contains("BB"))
					initializeAndCreateOwnModel(ref tileFlyingModel, modelToChoose.Replace("/", "\\"), mx, my, zero_level, bmflags);

				if (initializeFlying)
				{
					// The bounding box string holds "x,y,z|x,y,z|". The trailing separator leaves
					// an empty last element, which the loop's Length - 1 skips. Element 0 sets
					// min_*, and every later element sets max_*.
					if (bboxMap.Contains(modelToChoose.Replace("/", "\\") + "-BB"))
					{
						String vecs = bboxMap[modelToChoose.Replace("/", "\\") + "-BB"];

						if (vecs.Contains("|"))
						{
							string[] vecsString = vecs.Split('|');
							for (int i = 0; i < vecsString.Length - 1; i++)
							{
								string[] vectors = vecsString[i].Split(',');
								Vector vector = new Vector();
								vector.X = Convert.ToDouble(vectors[0]);
								vector.Y = Convert.ToDouble(vectors[1]);
								vector.Z = Convert.ToDouble(vectors[2]);
								if (i == 0)
								{
									tileFlyingModel.EngineObject.min_x = vector.X;
									tileFlyingModel.EngineObject.min_y = vector.Y;
									tileFlyingModel.EngineObject.min_z = vector.Z;
								}
								else
								{
									tileFlyingModel.EngineObject.max_x = vector.X;
									tileFlyingModel.EngineObject.max_y = vector.Y;
									tileFlyingModel.EngineObject.max_z = vector.Z;
								}


							}


						}
						else
						{


						}
					}

					initializeFlying = false;
					modelCreateFinished = false;
				}


				// Moving a layer first removes the last tile stack, then shifts the layer by 4
				// units, so the preview is rebuilt at the new height. It only applies when at
				// least one cell has been placed.
				if (moveModelUp.Checked)
				{
					if (metaModelCreate.Count > 0)
					{
						removeLastTileStack();
						zero_level += 4;
						if (squareTileFlyingModel.XNow != 0)
						{
							squareTileFlyingModelOld = (Model)squareTileFlyingModel.Clone();
						}
						else
						{

						}

						addTileFlying();
						moveModelUp.Checked = false;
					}
				}

				if (moveModelDown.Checked)
				{
					if (metaModelCreate.Count > 0)
					{
						removeLastTileStack();
						zero_level -= 4;
						if (squareTileFlyingModel.XNow != 0)
						{
							squareTileFlyingModelOld = (Model)squareTileFlyingModel.Clone();
						}
						else
						{

						}

						addTileFlying();
						moveModelDown.Checked = false;
					}
				}

				// A plain yield hands control back to the scheduler for one pass before looping.
				yield return null;
				my_3d.pan = camera.pan;
				my_3d.tilt = camera.tilt;
			}
		}
#endif

		private void blockModeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Scheduler.AddEventVoid(deselectTempEntityMethod);
			Place_Mode_checkBox.Checked = false;
			Place_Mode_checkBox.Checked = false;
			EditMode.Visible = false;
			EntityMode.Visible = false;
			BlockMo.Visible = true;
			modelCreate = false;
			blockMode = true;

		}

		private void textureView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (textureView.SelectedItems.Count > 0)
			{


				// Strips the 4-character extension (for example ".png") and looks for a sibling
				// "<name>_n.png" to decide whether a normal map exists.
				if (File.Exists(yed_Ptr.returnPath() + "\\Textures\\" + textureView.SelectedItems[0].Text.Substring(0, textureView.SelectedItems[0].Text.Length - 4) + "_n.png"))
				{
					useNormalMap_checkBox.Enabled = true;
					normalMapExists_Label.ForeColor = Color.Green;
					normalMapExists_Label.Text = "Ready";
					normalMapExists_Label.Font = new Font(normalMapExists_Label.Font, FontStyle.Bold);
				}
				else
				{
					normalMapExists_Label.ForeColor = Color.Black;
					// Without a normal map the checkbox is disabled; the found branch enables it.
					useNormalMap_checkBox.Enabled = false;
					useNormalMap_checkBox.Checked = false;
					normalMapExists_Label.Text = "Not Ready";
					normalMapExists_Label.Font = new Font(normalMapExists_Label.Font, FontStyle.Italic);
				}
				Texture = BMAP.bmap_create(yed_Ptr.returnPath() + "\\Textures\\" + textureView.SelectedItems[0].Text);
				TextureNow = yed_Ptr.returnPath() + "\\Textures\\" + textureView.SelectedItems[0].Text;
				textureString = textureView.SelectedItems[0].Text;
			}
		}

		private void BlockMo_Paint(object sender, PaintEventArgs e)
		{
		
		}


		/// <summary>
		/// Each tile-type checkbox handler unchecks the other six, so at most one tile type stays
		/// selected. Setting Checked = false raises those handlers again, but their guard ignores
		/// unchecked boxes, so this does not recurse.
		/// </summary>
		private void flatTile_CheckedChanged(object sender, EventArgs e)
		{

			if (flatCubeTile.Checked)
			{
				CubeTile.Checked = false;
				flatCubeTile.Checked = true;
				CylinderTile.Checked = false;
				flatCylinderTile.Checked = false;
				stepTile.Checked = false;
				flatStepTile.Checked = false;
				obstacleTile.Checked = false;
		
			}
		}

		private void CubeTile_CheckedChanged(object sender, EventArgs e)
		{
			if (CubeTile.Checked)
			{
				CubeTile.Checked = true;
				flatCubeTile.Checked = false;
				CylinderTile.Checked = false;
				flatCylinderTile.Checked = false;
				stepTile.Checked = false;
				flatStepTile.Checked = false;
				obstacleTile.Checked = false;

			}
		}

		private void CylinderTile_CheckedChanged(object sender, EventArgs e)
		{
			if (CylinderTile.Checked)
			{
				CubeTile.Checked = false;
				flatCubeTile.Checked = false;
				CylinderTile.Checked = true;
				flatCylinderTile.Checked = false;
				stepTile.Checked = false;
				flatStepTile.Checked = false;
				obstacleTile.Checked = false;
			}
		}

		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			if (flatCylinderTile.Checked)
			{
				CubeTile.Checked = false;
				flatCubeTile.Checked = false;
				CylinderTile.Checked = false;
				flatCylinderTile.Checked = true;
				stepTile.Checked = false;
				flatStepTile.Checked = false;
				obstacleTile.Checked = false;
			}
		}

		//Loads a "Yume Map Project" file.
		private void loadTileset()
		{


			OpenFileDialog load_YMP = new OpenFileDialog();


			string loadingFile = "";
			load_YMP.Filter = "Yume Map Project (*.ymp)|*.ymp";
			load_YMP.FilterIndex = 2;
			load_YMP.RestoreDirectory = true;

			if (load_YMP.ShowDialog() == DialogResult.OK)
			{
				loadingFile = load_YMP.FileName;
			}
		}


		//Saves a "Yume Map Project" File
		private void saveTileset()
		{

		}

		/// <summary>
		/// Writes the map object as XML with FileMode.Create, which overwrites any existing file.
		/// If Serialize throws, the stream is not closed.
		/// </summary>
		public static void SerializeYMAPToXML(ymap blogObj, string path)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ymap));

			FileStream fs = new FileStream(path, FileMode.Create);
			serializer.Serialize(fs, blogObj);
			fs.Close();
		}

		/// <summary>
		/// Returns null if the XML root deserializes to a different type, because of the as cast.
		/// FileMode.Open throws if the file does not exist.
		/// </summary>
		public static ymap DeserializeXmlToYMAP(string path)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ymap));
			FileStream fs = new FileStream(path, FileMode.Open);

			ymap blogObj = serializer.Deserialize(fs) as ymap;
			fs.Close();
			return blogObj;
		}

		public static void SerializeYEDToXML(yed blogObj, string path)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(yed));

			FileStream fs = new FileStream(path, FileMode.Create);
			serializer.Serialize(fs, blogObj);
			fs.Close();
		}

		public static yed DeserializeXmlToYED(string path)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(yed));
			FileStream fs = new FileStream(path, FileMode.Open);

			yed blogObj = serializer.Deserialize(fs) as yed;
			fs.Close();

			return blogObj;

		}

		private void fuckingTestToolStripMenuItem_Click(object sender, EventArgs e)
		{

			string savingFile = "";

			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			//Declares the dialog box and what types of files it will save.
			saveFileDialog1.Filter = "Yume Map Project (*.ymp)|*.ymp";
			saveFileDialog1.FilterIndex = 2;
			saveFileDialog1.RestoreDirectory = true;

			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				savingFile = saveFileDialog1.FileName;
			}
		}

		private void fuckingLoadToolStripMenuItem_Click(object sender, EventArgs e)
		{
			loadTileset();
		}

		private void button1_Click_3(object sender, EventArgs e)
		{

		}



		//Hot-Reloading of the Textures
		private void reloadTextureList()
		{

			// The PNG path builds thumbnails in the ImageList and keeps list item i paired with
			// image key i. Normal maps ("_n.png") are skipped, so the indices stay contiguous.
			if (PNG_radioButton.Checked)
			{
				imageList1.Images.Clear();
				textureView.Items.Clear();
				textureView.LargeImageList.Images.Clear();

				imageList1.ImageSize = new Size(texture_width, texture_width);

				int i = 0;
				string[] files = listFiles(yed_Ptr.returnPath() + "\\Textures\\", "*.png");
				foreach (string file in files)
				{
					//Make sure not to add normal maps in case there are png maps
					if (!file.EndsWith("_n.png"))
					{
						// Image.FromFile keeps the source file locked until the image is disposed.
						imageList1.Images.Add(i + "", Image.FromFile(file.Replace('\\', '/')).GetThumbnailImage(texture_width, texture_width, null, IntPtr.Zero));
						textureView.Items.Add(file.Substring(file.LastIndexOf('\\') + 1, file.Length - file.LastIndexOf('\\') - 1), i);
						i += 1;
					}


				}
				textureView.LargeImageList = imageList1;
			}
			else
			{

				imageList1.Images.Clear();
				textureView.Items.Clear();
				textureView.LargeImageList.Dispose();

				int i = 0;
				string[] files = Directory.GetFiles(yed_Ptr.returnPath() + "\\Textures\\", "*.dds");
				//Again, make sure not adding normal maps to the listing, if there are .dds files..
				foreach (string file in files)
				{
					// The first pass only counts the non-normal-map DDS files. The counter is
					// reset before the second pass, which adds the items.
					if (!file.EndsWith("_n.dds"))
					{
						i += 1;

					}
				}

				i = 0;


				foreach (string file in files)
				{
					if (!file.EndsWith("_n.dds"))
					{
						textureView.Items.Add(file.Substring(file.LastIndexOf('\\') + 1, file.Length - file.LastIndexOf('\\') - 1), i);
						i += 1;
					}

				}
				textureView.LargeImageList = imageList1;
			}

		}



		private void button2_Click_1(object sender, EventArgs e)
		{
			if (tempEntity != null)
			{
				tempEntity.ent_remove();


			}
		}

		private void selectedEntity_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Waits, yielding every frame, until modelUpdate is set, and only then queues removal of
		/// any flying entity.
		/// </summary>
#if OTHER_ENGINE_API
		public IEnumerable<ScheduleMethod> listBox1_SelectedIndex()
		{

			while (!modelUpdate)
			{

				yield return null;

			}


			if (flyingEntity != null) Scheduler.AddEventVoid(new EventVoid(removeFlyingEntity));

		}
#endif

		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (initializedMap)
			{
				listBox1.Enabled = false;
				modelToChoose = listBox1.Text;
				Scheduler.AddEventVoidThreadSafe(changeFlyingEntityModelMethod);
				if (Place_Mode_checkBox.Checked)
				{


					entityLight_Groupbox.Enabled = true;
					if (!lightRange_checkBox.Checked)
					{
						lightRange_GroupBox.Enabled = false;
						color_GroupBox.Enabled = false;
						entityLightrange_trackbar.Enabled = false;
						changeOwnColor_checkBox.Enabled = false;

					}
					else if (lightRange_checkBox.Checked)
					{


						lightRange_GroupBox.Enabled = true;
						color_GroupBox.Enabled = true;
						entityLightrange_trackbar.Enabled = true;
						changeOwnColor_checkBox.Enabled = true;

					}


					// These checks repeat the checkbox state above, adding the condition that an
					// item is selected.
					if (listBox1.SelectedIndex < 0 && !lightRange_checkBox.Checked)
					{
						lightRange_GroupBox.Enabled = false;
						color_GroupBox.Enabled = false;
						entityLightrange_trackbar.Enabled = false;
						changeOwnColor_checkBox.Enabled = false;

					}
					else if (listBox1.SelectedIndex > -1 && lightRange_checkBox.Checked)
					{
						lightRange_GroupBox.Enabled = true;
						color_GroupBox.Enabled = true;
						entityLightrange_trackbar.Enabled = true;
						changeOwnColor_checkBox.Enabled = true;

					}
					lightRange_checkBox.Enabled = true;


					entityFlags_Group.Enabled = true;
					entity_Scale.Enabled = true;
					ent_Pan.Enabled = true;
					if (listBox1.SelectedItem != null)
						selectedEntity.Text = listBox1.SelectedItem.ToString();


				}
			}
		}

		private void debugModeToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}

		private void menuStrip1_Resize(object sender, EventArgs e)
		{

		}

		// Atm we can't minimize/maximize the winform since we cannot resize the renderer...
		private void Form1_ResizeEnd(object sender, EventArgs e)
		{

		}

#if OTHER_ENGINE_API
		private void FlatCylinder_Resize(object sender, EventArgs e)
		{
			if (initialize_Engine) Scheduler.AddEventVoid(changeSize);
		}

		private IEnumerable<ScheduleMethod> changeSize()
		{
			while (true)
			{
				// The form size is doubled and the frame borders subtracted, by 16 in width and 39
				// in height. For example, a 800x600 form gives 1584x1161. The ushort casts wrap
				// values above 65535.
				engine_Window.Width = base.Width * 2 - 16;
				engine_Window.Height = base.Height * 2 - 39;
				var current_Renderer_Window = APPMain.renderer.GetRenderWindows();
				current_Renderer_Window.set_width((ushort)engine_Window.Width);
				current_Renderer_Window.set_height((ushort)engine_Window.Height);


				engine_Window.SendToBack();



				yield return null;

			}
		}
#endif

		/// <summary>
		/// Four cases are handled, keyed on whether place mode is checked and whether an entity is
		/// flying. Only the checked-with-flying case re-enters full placement setup, and only when
		/// an item is selected and a map is initialised.
		/// </summary>
		private void Place_Mode_checkBox_CheckedChanged(object sender, EventArgs e)
		{

			if (!Place_Mode_checkBox.Checked && flyingEntity == null)
			{

				whichEventForMapEditor.Enabled = true;
				tempEntity_YRPGObject = null;
				listBox1.Enabled = false;
				placeMode = false;
				ignoreEntities.Checked = false;
				ignoreEntities.Enabled = false;

				Scheduler.AddEventVoidThreadSafe(deselectTempEntityMethod);



			}
			else if (Place_Mode_checkBox.Checked && flyingEntity == null)
			{

				whichEventForMapEditor.Enabled = true;
				tempEntity_YRPGObject = null;

				ignoreEntities.Enabled = true;
				listBox1.Enabled = true;
				lightRange_checkBox.Checked = false;

			}
			else if (!Place_Mode_checkBox.Checked && flyingEntity != null)
			{

				Scheduler.AddEventVoidThreadSafe(removeFlyingEntityMethod);
				Scheduler.AddEventVoidThreadSafe(deselectTempEntityMethod);
				entityLight_Groupbox.Enabled = false;
				entityFlags_Group.Enabled = false;
				whichEventForMapEditor.Enabled = false;
				ent_Pan.Enabled = false;
				entity_Scale.Enabled = false;
				entity_Scale.Enabled = false;
				selectedEntity.Text = "NONE";
				listBox1.Enabled = false;
				placeMode = false;
				if (tempEntity_YRPGObject != null) tempEntity_YRPGObject = null;
			}
			else
			{

				if (Place_Mode_checkBox.Checked && listBox1.SelectedIndex > -1 && initializedMap)
				{
					Scheduler.AddEventVoidThreadSafe(changeFlyingEntityModelMethod);
					if (Place_Mode_checkBox.Checked)
					{


						Scheduler.AddEventVoid(deselectEntityMethod);
						whichEventForMapEditor.Enabled = true;


						entityLight_Groupbox.Enabled = true;
						lightRange_GroupBox.Enabled = false;
						color_GroupBox.Enabled = false;
						lightRange_checkBox.Enabled = true;
						entityFlags_Group.Enabled = true;
						ent_Pan.Enabled = true;
						entity_Scale.Enabled = true;
						if (randomScale_Checkbox.Checked)
							entityMaxScale.Enabled = true;
						else entityMaxScale.Enabled = false;
						placeMode = true;
						listBox1.Enabled = true;

						lightRange_checkBox.Checked = false;

						if (!lightRange_checkBox.Checked)
						{
							changeOwnColor_checkBox.Checked = false;
							changeOwnColor_checkBox.Enabled = false;
							lightRange_GroupBox.Enabled = false;
							entityLightrange_trackbar.Value = 0;
							entityLightrange_Label.Text = "0";
							entityLightrange_trackbar.Enabled = false;
							entityRedVecTrack.Value = 0;
							entityRedVecTrack.Enabled = false;
							entityRedValue.Text = "0";
							entityGreenVecTrack.Value = 0;
							entityGreenVecTrack.Enabled = false;
							entityGreenValue.Text = "0";
							entityBlueVecTrack.Value = 0;
							entityBlueVecTrack.Enabled = false;
							entityBlueValue.Text = "0";
							color_GroupBox.Enabled = false;
						}
						else
						{
							lightRange_GroupBox.Enabled = true;
							color_GroupBox.Enabled = true;
							entityLight_Groupbox.Enabled = true;
							entityLightrange_trackbar.Enabled = true;
							entityLightrange_Label.Enabled = true;
							entityLight_Groupbox.Enabled = true;
							changeOwnColor_checkBox.Checked = false;
							changeOwnColor_checkBox.Enabled = true;
							entityRedVecTrack.Enabled = true;
							entityGreenVecTrack.Enabled = true;
							entityBlueVecTrack.Enabled = true;

						}





						tempEntity_YRPGObject = null;




					}
				}
				else if (Place_Mode_checkBox.Checked && initializedMap)
				{
					whichEventForMapEditor.Enabled = true;
					listBox1.Enabled = true;

				}


			}
		}



		public static bool getPlaceMode()
		{

			return placeMode;
		}

		// Remove models that are being placed..
#if OTHER_ENGINE_API
		private IEnumerable<ScheduleMethod> removeFlyingEntity()
		{
			Entity tmpEnt_;
			tmpEnt_ = flyingEntity;
			flyingEntity = null;

			for (int i = 0; i < 2; i++)
			{
				if (tmpEnt_.count != 0)
				{
					yield return MainWait.WaitTicks(0);
					continue;
				}
				List<int> touch_entity_count = new List<int>();

				foreach (Tile_Entity ent in flyingTList.Val)
				{
					touch_entity_count.Add(ent.TIL_DEL_ID);
				}

				// Skill 18 holds the tile id that this code matches against TIL_DEL_ID and tile
				// ids.
				if (touch_entity_count.Contains((int)tmpEnt_.skills[18]))
				{
					Vector vDyna = Global.NewVector(0, 0, 0);
					tmpEnt_.g_for = null;
					tmpEnt_.flags &= ~(int)(ENTITY_FLAG.GRAVITY);
					tmpEnt_.non_passable = 1;
					Transform.c_move(tmpEnt_, vDyna, ref vDyna, (int)(IGNORE.ME | IGNORE.ALL));


				}
				yield return MainWait.WaitTicks(0);
			}
			tmpEnt_.removeEntityFromMap();

			tmpEnt_.ent_remove();
		}

		private IEnumerable<ScheduleMethod> resetTempEntity()
		{
			// Waits one frame first, so changes queued in the same frame are applied before the
			// entity is checked for null.
			yield return MainWait.WaitTicks(0);
			if (tempEntity == null)
				yield break;
			Vector vDyna = Global.NewVector(0, 0, 0);
			tempEntity.g_for = null;
			// Clears gravity and invisibility and makes the entity solid, then runs a
			// zero-distance c_move so the engine applies the state before the entity is removed.
			tempEntity.flags &= ~(int)(ENTITY_FLAG.GRAVITY | ENTITY_FLAG.INVISIBLE);
			tempEntity.non_passable = 1;
			Transform.c_move(tempEntity, vDyna, ref vDyna, (int)(IGNORE.ME | IGNORE.ALL));
			tempEntity.ent_remove();
			tempEntity = null;
		}
#endif

		// Just a quick check...
		public bool checkWinFormat(string a)
		{
			if (a.Contains("/")) return false;
			else if (a.Contains("\\")) return false;
			else if (a.Contains(":")) return false;
			else if (a.Contains("*")) return false;
			else if (a.Contains("?")) return false;
			else if (a.Contains("\"")) return false;
			else if (a.Contains("<")) return false;
			else if (a.Contains(">")) return false;
			else if (a.Contains("|")) return false;
			else if (a.Contains("|")) return false;
			else return true;
		}


#if OTHER_ENGINE_API
		public IEnumerable<ScheduleMethod> changeSkyScaleDown()
		{
			skyBox.scale_x -= 5;
			skyBox.scale_y -= 5;
			skyBox.scale_z -= 5;
			yield return null;
		}

		public IEnumerable<ScheduleMethod> changeSkyScaleUp()
		{
			skyBox.scale_x += 5;
			skyBox.scale_y += 5;
			skyBox.scale_z += 5;
			yield return null;
		}

		public IEnumerable<ScheduleMethod> changeSkyLevelDown()
		{
			skyBox.scale_x -= 5;
			skyBox.scale_y -= 5;
			skyBox.scale_z -= 5;
			yield return null;
		}

		public IEnumerable<ScheduleMethod> changeSkyLevelUp()
		{
			skyBox.scale_x += 5;
			skyBox.scale_y += 5;
			skyBox.scale_z += 5;
			yield return null;
		}
#endif

		private void restart_Engine()
		{
			Scheduler.CloseEngineAndScheduler();
			// Restarts the engine with "-nx 250" added to the script arguments. The camera, LOD
			// and video settings that follow are reapplied because the engine is freshly reopened.
			EngFun.engine_open(ScriptToLoad + " -nx 250", null);
			EngVar.fps_max = 60;
			EngVar.d3d_lodfactor.vec_set(new Vector(5, 10, 20));

			EngVar.camera.clip_near = 1;
			EngVar.camera.clip_far = 50000;
			EngVar.camera.arc = 50;
			EngVar.max_entities = 10000;
			EngVar.preload_mode = 1;
			EngVar.d3d_antialias = 9;
			EngVar.d3d_anisotropy = 3;
			EngVar.d3d_mipmapping = 3;
			EngFun.video_window(null, null, 256, null);

			// Sizes the video to the embedded window before embedding it, then sets the reset and
			// load flags and starts the main scheduler.
			EngFun.video_set(engine_Window.Width, engine_Window.Height, 0, 0);
			EmbedWindow();
			resetEngine = true;
			loadNow = true;
			Scheduler.StartScheduler(myMainMethod);
		}

		private IEnumerable<ScheduleMethod> createNewMap()
		{
			return loadMap();
		}

		private void newMapButton_Click(object sender, EventArgs e)
		{
			// Starts as a single space, so the input box is not empty.
			string input1 = " ";


			if (Editor_Input.InputBoxMap("Create New Map", "Designation:", ref input1) == DialogResult.OK)
			{
				if (!checkWinFormat(input1))
				{
					MessageBox.Show("The entered designation contains illegal characters. Please avoid the using of  \\ / : * ? \" < > |");
				}
				else if (File.Exists(yed_Ptr.returnPath() + "\\Maps\\" + input1 + ".wmb"))
				{

					MessageBox.Show("There is already a Yume Map with the designation '" + input1 + "'. Please change the designation or delete the existing map in order to create a map");

				}
				else
				{

				}
			}
		}

		private IEnumerable<ScheduleMethod> checkEntForPlayerFlag()
		{
			return checkForHeroes();
		}

		private IEnumerable<ScheduleMethod> entityPlayer_Scheduling()
		{
			return togglePlayer();
		}

		private void entity_Player_CheckedChanged(object sender, EventArgs e)
		{

			entity_Player.Enabled = false;
			Scheduler.AddEventVoidThreadSafe(entityPlayer_Scheduling);
		}


		public void writeTextureScript()
		{

		}

		/// <summary>
		/// Deserializes every map file in turn until one matches currentMap. Returns null when none
		/// matches. A file that fails to deserialize throws or yields null.
		/// </summary>
		public Editor_Object findMap()
		{
			ymap contentMAP;

			Editor_Object editObj;
			foreach (var elem in allMaps)
			{
				contentMAP = DeserializeXmlToYMAP(yed_Ptr.returnPath() + "\\Maps\\" + elem + ".ymp");
				editObj = contentMAP.Editor_Object_Save;
				if (editObj.mapDesignation.Equals(currentMap))
				{
					return editObj;
				}
			}
			return null;
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{


			if (stepTile.Checked)
			{
				CubeTile.Checked = false;
				flatCubeTile.Checked = false;
				CylinderTile.Checked = false;
				flatCylinderTile.Checked = false;
				flatStepTile.Checked = false;
				stepTile.Checked = true;
				obstacleTile.Checked = false;
			}
		}

		private void checkBox3_CheckedChanged(object sender, EventArgs e)
		{
			if (flatStepTile.Checked)
			{
				CubeTile.Checked = false;
				flatCubeTile.Checked = false;
				CylinderTile.Checked = false;
				flatCylinderTile.Checked = false;
				stepTile.Checked = false;
				flatStepTile.Checked = true;
				obstacleTile.Checked = false;
			}
		}

		private void scale_Block_ValueChanged(object sender, EventArgs e)
		{
			//Scale the tile when changing "Block Scale", while in the Template Mode.
			scaleGlobalBlock = Convert.ToDouble(scaleZ_Block.Value);
			// Only the tile template, that is the tempEntity shown while not in place mode, is
			// rescaled. The matching tile record is found by skill 18 and its tileZ is updated.
			if (tempEntity != null && !Place_Mode_checkBox.Checked)
			{
				tempEntity.scale_z = Convert.ToDouble(scaleZ_Block.Value);
				foreach (var tiles in current_Map_Object.tileList)
				{
					if (tiles.id == tempEntity.skills[18])
					{
						tiles.tileZ = tempEntity.scale_z;
						break;
					}
				}



			}
		}

		private void entityLightrange_trackbar_Scroll(object sender, EventArgs e)
		{
			entityLightrange_Label.Text = entityLightrange_trackbar.Value + "";
			// The light range only goes to the flying entity in place mode, or to the template
			// entity outside it. The template change is saved straight away.
			if (selectedEntity.Text != "NONE")
			{
				if (flyingEntity != null && Place_Mode_checkBox.Checked)
				{
					flyingEntity.lightrange = entityLightrange_trackbar.Value;

				}


				if (tempEntity != null && !Place_Mode_checkBox.Checked)
				{

					if (tempEntity_YRPGObject != null) tempEntity_YRPGObject.lightStrength = entityLightrange_trackbar.Value;
					tempEntity.lightrange = entityLightrange_trackbar.Value;

					saveTempEntity();
				}

			}

			lightRange_Temp = entityLightrange_trackbar.Value;
		}

		private void label10_Click(object sender, EventArgs e)
		{

		}

		private void textureView_Click(object sender, EventArgs e)
		{
			//Used in case we have a currently selected texture and the user wants to keep his/her changes...
			//Important for re-scaling the currently selected entity.


			Scheduler.AddEventVoid(deselectTempEntityMethod);

		}

		private void randomScale_Checkbox_CheckedChanged(object sender, EventArgs e)
		{

			if (randomScale_Checkbox.Checked)
			{
				entityMaxScale.Enabled = true;

			}
			else
			{
				entityMaxScale.Enabled = false;
			}
		}

		private void actionSpeedToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}
		private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
		{

		}

		private void checkBox4_CheckedChanged(object sender, EventArgs e)
		{

		}

		private void entityMaxScale_ValueChanged(object sender, EventArgs e)
		{
			// Keeps the maximum random scale from falling below the base scale.
			if (entityMaxScale.Value < entityScale.Value)
			{
				entityMaxScale.Value = entityScale.Value;

			}
		}

		private void checkBox2_CheckedChanged_1(object sender, EventArgs e)
		{

		}

#if OTHER_ENGINE_API
		private IEnumerable<ScheduleMethod> entWavingGras_Scheduling()
		{
			if (ent_WavingGras_checkBox.Checked && tempEntity != null)
			{

				// The entity is flagged PASSABLE while passable is set to 0 in the next line.
				tempEntity.flags |= (int)(ENTITY_FLAG.GROUND | ENTITY_FLAG.SAVECENTER | ENTITY_FLAG.INVISIBLE | ENTITY_FLAG.PASSABLE);
				tempEntity.passable = 0;
			}
			else
			{




			}

			yield return null;
		}
#endif


		private void entWavingGras_CheckedChanged(object sender, EventArgs e)
		{



			// Disables the checkbox until the scheduled change runs. Nothing in this handler
			// re-enables it.
			ent_WavingGras_checkBox.Enabled = false;
			Scheduler.AddEventVoid(toggleWavingGras);

		}







		private void newOneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string input1 = " ";

			string gamePath = "";
			if (Editor_Input.InputBox("Create Map Container", "Designation:", ref input1) == DialogResult.OK)
			{
				// With no stored node, the selection is cleared so the new container goes to the
				// root.
				if (tempNode == null) mapTree.SelectedNode = null;
				if (!checkWinFormat(input1))
				{
					MessageBox.Show("The entered designation contains illegal characters. Please avoid the using of  \\ / : * ? \" < > |");
				}
				else
				{
					// Duplicate names are checked only among root nodes, and the check uses the
					// untrimmed input.
					foreach (TreeNode v in mapTree.Nodes)
					{
						if (v.Text.Equals(input1))
						{

							MessageBox.Show("The project already contains a map container with this designation. Please choose another designation.");
							return;
						}
					}

					if (mapTree.SelectedNode != null)
					{
						mapTree.SelectedNode.Nodes.Add(input1.Trim());
					}
					else
					{
						mapTree.Nodes.Add(input1.Trim());
					}

				}
			}


		}





		/// <summary>
		/// Returns the path from the root down to this node. For example, a node "B" under "A"
		/// gives ["A", "B"].
		/// </summary>
		public List<string> SaveNodes(TreeNode node)
		{

			List<string> path = new List<string>();
			path.Add(node.Text);
			while (true)
			{
				if (node.Parent != null)
				{
					path.Add(node.Parent.Text);
					node = node.Parent;
				}
				else
				{

					break;

				}
			}
			path.Reverse();
			return path;


		}

		private void checkNodeExists(TreeView tree, string name)
		{

			foreach (TreeNode node in tree.Nodes)
			{

				MessageBox.Show(node.Text);

				if (node.Text.Contains(".ymp"))
				{
					// Removes 5 characters, which assumes a trailing ".ymp" plus one more
					// character. For example, "Town.ymp " becomes "Town".
					if (node.Text.Substring(0, node.Text.Length - 5).Equals(name.Trim()))
					{

						MessageBox.Show("There is already a YED Map with the designation '" + name + "'. Please change the designation or delete the existing map in order to create a map");
						foundTree = true;
						return;
					}
				}

				else if (checkNodeExists(node.Nodes, name)) return;
			}

			foundTree = false;
		}

		/// <summary>
		/// Stops as soon as foundTree is set, so a match found deeper in the tree ends the search.
		/// The return value of the inner recursive call is ignored.
		/// </summary>
		private bool checkNodeExists(TreeNodeCollection tree, string name)
		{

			foreach (TreeNode node in tree)
			{


				if (foundTree) return true;

				MessageBox.Show(node.Text);

				if (node.Text.Contains(".ymp"))
				{
					if (node.Text.Substring(0, node.Text.Length - 5).Equals(name.Trim()))
					{

						MessageBox.Show("There is already a YED Map with the designation '" + name + "'. Please change the designation or delete the existing map in order to create a map");
						foundTree = true;
						return true;

					}
				}
				else checkNodeExists(node.Nodes, name);
			}
			return false;
		}

		private void createToolStripMenuItem_Click(object sender, EventArgs e)
		{

			Editor_Object editMap = new Editor_Object();
			editMap.mapDesignation = "DummyMap.ymp";


			prop_On = true;
			this.Editor_Map_Properties = new Editor_Map_Properties(yed_Ptr, editMap, true, mapTree.SelectedNode);
			this.Editor_Map_Properties.Show();
			this.Enabled = false;

		}
		/// <summary>
		/// Icon 1 marks map files (text containing ".ymp") and icon 0 marks containers. The
		/// overload recurses through every level of the tree.
		/// </summary>
		public void setTreeIcons()
		{
			TreeNodeCollection treenodes_base = mapTree.Nodes;

			foreach (TreeNode nodes_base in treenodes_base)
			{

				if (nodes_base.Text.Contains(".ymp"))
				{
					nodes_base.ImageIndex = 1;
				}
				else nodes_base.ImageIndex = 0;

				TreeNodeCollection treenodes = nodes_base.Nodes;
				setTreeIcons(treenodes);

			}
		}

		public void setTreeIcons(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Text.Contains(".ymp"))
				{
					node.ImageIndex = 1;
				}
				else node.ImageIndex = 0;
				TreeNodeCollection treenodes = node.Nodes;
				setTreeIcons(treenodes);



			}
		}



	}
}
