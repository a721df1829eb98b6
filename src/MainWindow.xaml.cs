using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Hardcodet.Wpf.Util;
using Newtonsoft.Json;

namespace ToMMovementTweaker
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : Window
    {        
        /// <summary>
        /// The order of entries matters because loadAllvalues reads them by position through
        /// ElementAt (jump, run, dash, walk, acceleration).
        /// </summary>
        private Dictionary<string, float> defaultvalues = new Dictionary<string, float>() { { "defaultjumpvalue", 1000 }, { "defaultrunvalue", 700 }, { "defaultdashvalue", 1000 }, { "defaultwalkvalue", 200 }, { "defaultaccelerationvalue", 3000 } };
        private Dictionary<string, float> lastusedallvalues = new Dictionary<string, float>();
        
        public bool loaded = false;
        private Pair p;

        /// <summary>
        /// Builds the window, opens the game data through FileReader, then fills the All tab and
        /// each character tab. The load calls must stay in this order.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            
            // The Pair must exist before loadallvaluesintowindow, which reads from its uexpstream.
            p = new FileReader().getANewPair();
            // The defaults fill the All boxes first, and loadAllvalues then overwrites them when
            // last.json exists. This must run before loadallvaluesintowindow, which compares file
            // values against lastusedallvalues.
            loaddefaultvalues();
            loadAllvalues();
            loadallvaluesintowindow();
        }

        

        /// <summary>
        /// Loads the remembered All values from last.json into the dictionary and the All boxes.
        /// </summary>
        void loadAllvalues()
        {
            try
            {
                lastusedallvalues = JsonConvert.DeserializeObject<Dictionary<string, float>>(File.ReadAllText(@"last.json"));
            } catch (FileNotFoundException)
            {
                // When last.json is missing, the remembered values fall back to the defaults in
                // dictionary order. Only a missing file takes this path.
                lastusedallvalues = new Dictionary<string, float>() { 
                    { "JumpHeightVal_All", defaultvalues.ElementAt(0).Value }, 
                    { "RunSpeedVal_All", defaultvalues.ElementAt(1).Value }, 
                    {"DashSpeedVal_All", defaultvalues.ElementAt(2).Value }, 
                    {"WalkSpeedVal_All", defaultvalues.ElementAt(3).Value },
                    {"AccelerationVal_All", defaultvalues.ElementAt(4).Value }      
                };
                // Returning here leaves the All boxes showing the defaults that loaddefaultvalues
                // already wrote.
                return;
            }

            float valuetemp;

            // A key absent from the file leaves valuetemp at 0, so the box shows "0".
            lastusedallvalues.TryGetValue("JumpHeightVal_All", out valuetemp);
            this.JumpHeightVal_All.Text = Convert.ToString(valuetemp);

            lastusedallvalues.TryGetValue("RunSpeedVal_All", out valuetemp);
            this.RunSpeedVal_All.Text = Convert.ToString(valuetemp);

            lastusedallvalues.TryGetValue("DashSpeedVal_All", out valuetemp);
            this.DashSpeedVal_All.Text = Convert.ToString(valuetemp);

            lastusedallvalues.TryGetValue("WalkSpeedVal_All", out valuetemp);
            this.WalkSpeedVal_All.Text = Convert.ToString(valuetemp);

            lastusedallvalues.TryGetValue("AccelerationVal_All", out valuetemp);
            this.AccelerationVal_All.Text = Convert.ToString(valuetemp);

        }

        /// <summary>
        /// Writes the built-in defaults into the All boxes. These stay visible when last.json is
        /// absent.
        /// </summary>
        void loaddefaultvalues()
        {
            float valuetemp;

            defaultvalues.TryGetValue("defaultjumpvalue", out valuetemp);
            this.JumpHeightVal_All.Text = Convert.ToString(valuetemp);

            defaultvalues.TryGetValue("defaultrunvalue", out valuetemp);
            this.RunSpeedVal_All.Text = Convert.ToString(valuetemp);

            defaultvalues.TryGetValue("defaultdashvalue", out valuetemp);
            this.DashSpeedVal_All.Text = Convert.ToString(valuetemp);

            defaultvalues.TryGetValue("defaultwalkvalue", out valuetemp);
            this.WalkSpeedVal_All.Text = Convert.ToString(valuetemp);

            defaultvalues.TryGetValue("defaultaccelerationvalue", out valuetemp);
            this.AccelerationVal_All.Text = Convert.ToString(valuetemp);
        }

        /// <summary>
        /// Reads each character's current values from the data file and shows only those differing
        /// from both the default and the last All value.
        /// </summary>
        void loadallvaluesintowindow()
        {            
            // Each entry maps an offset name to a hex string giving a byte position in uexpstream.
            foreach (KeyValuePair<string,string> i in offsetdb.iteratedict)
            {                

                // The value is parsed as hex without a prefix, for example "1A0" gives position
                // 416.
                int decvalue = int.Parse(i.Value, System.Globalization.NumberStyles.HexNumber);

                byte[] readin = new byte[4];

                p.uexpstream.Position = decvalue;

                // Reads from the position just set. If fewer than four bytes remain, the rest of
                // readin stays zero.
                p.uexpstream.Read(readin, 0, 4);

                // The bytes are decoded as a single in the machine's byte order. Debug_Text_Block
                // serves as a scratch holder for the text form, which the comparisons below
                // convert back to float.
                Debug_Text_Block.Text = Convert.ToString(BitConverter.ToSingle(readin, 0));

                // A value that equals the default or the last All value is skipped, so its
                // per-character box stays empty. Empty boxes are passed over when patching, so
                // only values that differ from both are shown and applied again.
                if (Regex.IsMatch(i.Key, "Jump"))
                {
                    // Each lastusedallvalues.ElementAt index must match the order its keys were
                    // added (Jump 0, Run 1, Dash 2, Walk 3, Acceleration 4). That order is fixed
                    // by the Add calls in Patch_Button_Click and kept when last.json is read back.
                    if (Convert.ToSingle(Debug_Text_Block.Text) == defaultvalues["defaultjumpvalue"] || Convert.ToSingle(Debug_Text_Block.Text) == lastusedallvalues.ElementAt(0).Value)
                    {
                        goto end;
                    }
                }
                else if (Regex.IsMatch(i.Key, "Speed"))
                {
                    if (Convert.ToSingle(Debug_Text_Block.Text) == defaultvalues["defaultdashvalue"] || Convert.ToSingle(Debug_Text_Block.Text) == lastusedallvalues.ElementAt(2).Value)
                    {
                        goto end;
                    }
                }
                else if (Regex.IsMatch(i.Key, "Run"))
                {
                    if (Convert.ToSingle(Debug_Text_Block.Text) == defaultvalues["defaultrunvalue"] || Convert.ToSingle(Debug_Text_Block.Text) == lastusedallvalues.ElementAt(1).Value)
                    {
                        goto end;
                    }
                }
                else if (Regex.IsMatch(i.Key, "Walk"))
                {
                    if (Convert.ToSingle(Debug_Text_Block.Text) == defaultvalues["defaultwalkvalue"] || Convert.ToSingle(Debug_Text_Block.Text) == lastusedallvalues.ElementAt(3).Value)
                    {
                        goto end;
                    }
                }
                else if (Regex.IsMatch(i.Key, "Acceleration"))
                {
                    if (Convert.ToSingle(Debug_Text_Block.Text) == defaultvalues["defaultaccelerationvalue"] || Convert.ToSingle(Debug_Text_Block.Text) == lastusedallvalues.ElementAt(4).Value)
                    {
                        goto end;
                    }
                }

                // The text form is copied into the matching character box. A key with no case here
                // fills no box.
                switch (i.Key)
                {
                    case "DuranSpeedValueOffset":
                        this.DashSpeedVal_Duran.Text = this.Debug_Text_Block.Text;
                        break;

                    case "DuranJumpValueOffset":
                        this.JumpHeightVal_Duran.Text = this.Debug_Text_Block.Text;
                        break;

                    case "DuranRunValueOffset":
                        this.RunSpeedVal_Duran.Text = this.Debug_Text_Block.Text;
                        break;

                    case "DuranWalkValueOffset":
                        this.WalkSpeedVal_Duran.Text = this.Debug_Text_Block.Text;
                        break;

                    case "DuranAccelerationValueOffset":
                        this.AccelerationVal_Duran.Text = this.Debug_Text_Block.Text;
                        break;

                    case "AngelaSpeedValueOffset":
                        this.DashSpeedVal_Angela.Text = this.Debug_Text_Block.Text;
                        break;

                    case "AngelaJumpValueOffset":
                        this.JumpHeightVal_Angela.Text = this.Debug_Text_Block.Text;
                        break;

                    case "AngelaRunValueOffset":
                        this.RunSpeedVal_Angela.Text = this.Debug_Text_Block.Text;
                        break;

                    case "AngelaWalkValueOffset":
                        this.WalkSpeedVal_Angela.Text = this.Debug_Text_Block.Text;
                        break;

                    case "AngelaAccelerationValueOffset":
                        this.AccelerationVal_Angela.Text = this.Debug_Text_Block.Text;
                        break;


                    case "KevinSpeedValueOffset":
                        this.DashSpeedVal_Kevin.Text = this.Debug_Text_Block.Text;
                        break;

                    case "KevinJumpValueOffset":
                        this.JumpHeightVal_Kevin.Text = this.Debug_Text_Block.Text;
                        break;

                    case "KevinRunValueOffset":
                        this.RunSpeedVal_Kevin.Text = this.Debug_Text_Block.Text;
                        break;

                    case "KevinWalkValueOffset":
                        this.WalkSpeedVal_Kevin.Text = this.Debug_Text_Block.Text;
                        break;

                    case "KevinAccelerationValueOffset":
                        this.AccelerationVal_Kevin.Text = this.Debug_Text_Block.Text;
                        break;


                    case "CharlotteSpeedValueOffset":
                        this.DashSpeedVal_Charlotte.Text = this.Debug_Text_Block.Text;
                        break;

                    case "CharlotteJumpValueOffset":
                        this.JumpHeightVal_Charlotte.Text = this.Debug_Text_Block.Text;
                        break;

                    case "CharlotteRunValueOffset":
                        this.RunSpeedVal_Charlotte.Text = this.Debug_Text_Block.Text;
                        break;

                    case "CharlotteWalkValueOffset":
                        this.WalkSpeedVal_Charlotte.Text = this.Debug_Text_Block.Text;
                        break;

                    case "CharlotteAccelerationValueOffset":
                        this.AccelerationVal_Charlotte.Text = this.Debug_Text_Block.Text;
                        break;


                    case "HawkeyeSpeedValueOffset":
                        this.DashSpeedVal_Hawkeye.Text = this.Debug_Text_Block.Text;
                        break;

                    case "HawkeyeJumpValueOffset":
                        this.JumpHeightVal_Hawkeye.Text = this.Debug_Text_Block.Text;
                        break;

                    case "HawkeyeRunValueOffset":
                        this.RunSpeedVal_Hawkeye.Text = this.Debug_Text_Block.Text;
                        break;

                    case "HawkeyeWalkValueOffset":
                        this.WalkSpeedVal_Hawkeye.Text = this.Debug_Text_Block.Text;
                        break;

                    case "HawkeyeAccelerationValueOffset":
                        this.AccelerationVal_Hawkeye.Text = this.Debug_Text_Block.Text;
                        break;                    

                    case "RieszSpeedValueOffset":
                        this.DashSpeedVal_Riesz.Text = this.Debug_Text_Block.Text;
                        break;

                    case "RieszJumpValueOffset":
                        this.JumpHeightVal_Riesz.Text = this.Debug_Text_Block.Text;
                        break;

                    case "RieszRunValueOffset":
                        this.RunSpeedVal_Riesz.Text = this.Debug_Text_Block.Text;
                        break;

                    case "RieszWalkValueOffset":
                        this.WalkSpeedVal_Riesz.Text = this.Debug_Text_Block.Text;
                        break;

                    case "RieszAccelerationValueOffset":
                        this.AccelerationVal_Riesz.Text = this.Debug_Text_Block.Text;
                        break;
                }
                
                // The scratch box is emptied on every pass, matched or not. Leaving it empty after
                // loading keeps it out of the patch loop, which skips empty boxes.
                end:
                this.Debug_Text_Block.Text = "";                    
                
            }          
        }


        void createcfg()
        {
            // OpenOrCreate does not truncate, so only the first four bytes of an existing
            // config.cfg are replaced and any longer content stays.
            FileStream o = new FileStream("config.cfg", FileMode.OpenOrCreate);
            o.Write(Encoding.ASCII.GetBytes("5000"), 0, 4);           
            o.Flush();
            o.Close();
        }
        


        private void Patch_Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {     
                // Cleared first because Dictionary.Add throws on a duplicate key, which would
                // happen on any second click.
                lastusedallvalues.Clear();

                // All five fields are parsed before anything is written. A FormatException on any
                // of them shows the message and stops, so neither last.json nor the game file is
                // touched. Parsing follows the current culture.
                lastusedallvalues.Add("JumpHeightVal_All", Convert.ToSingle(JumpHeightVal_All.Text));

                lastusedallvalues.Add("RunSpeedVal_All", Convert.ToSingle(RunSpeedVal_All.Text));

                lastusedallvalues.Add("DashSpeedVal_All", Convert.ToSingle(DashSpeedVal_All.Text));

                lastusedallvalues.Add("WalkSpeedVal_All", Convert.ToSingle(WalkSpeedVal_All.Text));

                lastusedallvalues.Add("AccelerationVal_All", Convert.ToSingle(AccelerationVal_All.Text));

                // Every filled character box is parsed here too, so a non-number in one of them
                // also stops before anything is written.
                foreach (TextBox i in Tab_Control.FindChildren<TextBox>())
                {
                    if (i.Text != "")
                    {
                        Convert.ToSingle(i.Text);
                    }
                }

                // This is saved before the game file is patched, and relative to the working
                // directory, which is the same place loadAllvalues reads from.
                File.WriteAllText(@"last.json", JsonConvert.SerializeObject(lastusedallvalues));
            }
            catch (FormatException)
            {
                MessageBox.Show("Must be a number!");                
                return;
            }

            // The All values go to every character first, and per-character boxes are written
            // after. A filled character box therefore overrides the All value for that character.
            p.masswrite(JumpHeightVal_All.Text, RunSpeedVal_All.Text, DashSpeedVal_All.Text, WalkSpeedVal_All.Text, AccelerationVal_All.Text);

               // Every TextBox in the tab control is visited, including Debug_Text_Block, which is
               // empty after loading and so skipped.
               foreach (TextBox i in Tab_Control.FindChildren<TextBox>())
                {

                // The five All boxes are left out because masswrite has already applied them, and
                // empty boxes mean "no per-character override".
                if (i.Text != "" && i.Name != "DashSpeedVal_All" && i.Name != "JumpHeightVal_All" && i.Name != "RunSpeedVal_All" && i.Name != "WalkSpeedVal_All" && i.Name != "AccelerationVal_All")
                    {
                        Pair.CharToEdit targetChar;
                        // The two lookaheads need both the character name and the stat word
                        // anywhere in the box name. Dash boxes are matched on "Dash" rather than
                        // "Speed", because the Run and Walk box names also contain "Speed".
                        if (Regex.IsMatch(i.Name, @"^(?=.*Duran)(?=.*Dash).*$"))
                        {
                            targetChar = Pair.CharToEdit.Duran;
                            p.editvalue(Pair.ValueToEdit.DashSpeed,targetChar,offsetdb.DuranSpeedValueOffset, Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Angela)(?=.*Dash).*$"))
                        {
                             targetChar = Pair.CharToEdit.Angela;
                            p.editvalue(Pair.ValueToEdit.DashSpeed, targetChar, offsetdb.AngelaSpeedValueOffset, Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Kevin)(?=.*Dash).*$"))
                        {
                             targetChar = Pair.CharToEdit.Kevin;
                            p.editvalue(Pair.ValueToEdit.DashSpeed, targetChar, offsetdb.KevinSpeedValueOffset, Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Charlotte)(?=.*Dash).*$"))
                        {
                             targetChar = Pair.CharToEdit.Charlotte;
                            p.editvalue(Pair.ValueToEdit.DashSpeed, targetChar, offsetdb.CharlotteSpeedValueOffset, Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Hawkeye)(?=.*Dash).*$"))
                        {
                             targetChar = Pair.CharToEdit.Hawkeye;
                            p.editvalue(Pair.ValueToEdit.DashSpeed, targetChar, offsetdb.HawkeyeSpeedValueOffset, Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Riesz)(?=.*Dash).*$"))
                        {
                             targetChar = Pair.CharToEdit.Riesz;
                            p.editvalue(Pair.ValueToEdit.DashSpeed, targetChar, offsetdb.RieszSpeedValueOffset, Convert.ToSingle(i.Text));
                        }

                        //Jump

                        if (Regex.IsMatch(i.Name, @"^(?=.*Duran)(?=.*Jump).*$"))
                        {
                             targetChar = Pair.CharToEdit.Duran;
                            p.editvalue(Pair.ValueToEdit.Jump, targetChar, offsetdb.DuranJumpValueOffset, Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Angela)(?=.*Jump).*$"))
                        {
                             targetChar = Pair.CharToEdit.Angela;
                            p.editvalue(Pair.ValueToEdit.Jump, targetChar, offsetdb.AngelaJumpValueOffset, Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Kevin)(?=.*Jump).*$"))
                        {
                             targetChar = Pair.CharToEdit.Kevin;
                            p.editvalue(Pair.ValueToEdit.Jump, targetChar, offsetdb.KevinJumpValueOffset, Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Charlotte)(?=.*Jump).*$"))
                        {
                             targetChar = Pair.CharToEdit.Charlotte;
                            p.editvalue(Pair.ValueToEdit.Jump, targetChar, offsetdb.CharlotteJumpValueOffset, Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Hawkeye)(?=.*Jump).*$"))
                        {
                             targetChar = Pair.CharToEdit.Hawkeye;
                            p.editvalue(Pair.ValueToEdit.Jump, targetChar, offsetdb.HawkeyeJumpValueOffset, Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Riesz)(?=.*Jump).*$"))
                        {
                             targetChar = Pair.CharToEdit.Riesz;
                            p.editvalue(Pair.ValueToEdit.Jump, targetChar, offsetdb.RieszJumpValueOffset, Convert.ToSingle(i.Text));
                        }

                        //Run

                        if (Regex.IsMatch(i.Name, @"^(?=.*Duran)(?=.*Run).*$"))
                        {
                             targetChar = Pair.CharToEdit.Duran;
                            p.editvalue(Pair.ValueToEdit.RunSpeed, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Angela)(?=.*Run).*$"))
                        {
                             targetChar = Pair.CharToEdit.Angela;
                            p.editvalue(Pair.ValueToEdit.RunSpeed, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Kevin)(?=.*Run).*$"))
                        {
                             targetChar = Pair.CharToEdit.Kevin;
                            p.editvalue(Pair.ValueToEdit.RunSpeed, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Charlotte)(?=.*Run).*$"))
                        {
                             targetChar = Pair.CharToEdit.Charlotte;
                            p.editvalue(Pair.ValueToEdit.RunSpeed, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Hawkeye)(?=.*Run).*$"))
                        {
                             targetChar = Pair.CharToEdit.Hawkeye;
                            p.editvalue(Pair.ValueToEdit.RunSpeed, targetChar, "", Convert.ToSingle(i.Text));
                        }                        

                        if (Regex.IsMatch(i.Name, @"^(?=.*Riesz)(?=.*Run).*$"))
                        {
                             targetChar = Pair.CharToEdit.Riesz;
                            p.editvalue(Pair.ValueToEdit.RunSpeed, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        //Walk

                        if (Regex.IsMatch(i.Name, @"^(?=.*Duran)(?=.*Walk).*$"))
                        {
                             targetChar = Pair.CharToEdit.Duran;
                            p.editvalue(Pair.ValueToEdit.WalkSpeed, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Angela)(?=.*Walk).*$"))
                        {
                             targetChar = Pair.CharToEdit.Angela;
                            p.editvalue(Pair.ValueToEdit.WalkSpeed, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Kevin)(?=.*Walk).*$"))
                        {
                             targetChar = Pair.CharToEdit.Kevin;
                            p.editvalue(Pair.ValueToEdit.WalkSpeed, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Charlotte)(?=.*Walk).*$"))
                        {
                             targetChar = Pair.CharToEdit.Charlotte;
                            p.editvalue(Pair.ValueToEdit.WalkSpeed, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Hawkeye)(?=.*Walk).*$"))
                        {
                             targetChar = Pair.CharToEdit.Hawkeye;
                            p.editvalue(Pair.ValueToEdit.WalkSpeed, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Riesz)(?=.*Walk).*$"))
                        {
                             targetChar = Pair.CharToEdit.Riesz;
                            p.editvalue(Pair.ValueToEdit.WalkSpeed, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        //acceleration

                        if (Regex.IsMatch(i.Name, @"^(?=.*Duran)(?=.*Acceleration).*$"))
                        {
                             targetChar = Pair.CharToEdit.Duran;
                            p.editvalue(Pair.ValueToEdit.Acceleration, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Angela)(?=.*Acceleration).*$"))
                        {
                             targetChar = Pair.CharToEdit.Angela;
                            p.editvalue(Pair.ValueToEdit.Acceleration, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Kevin)(?=.*Acceleration).*$"))
                        {
                             targetChar = Pair.CharToEdit.Kevin;
                            p.editvalue(Pair.ValueToEdit.Acceleration, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Charlotte)(?=.*Acceleration).*$"))
                        {
                             targetChar = Pair.CharToEdit.Charlotte;
                            p.editvalue(Pair.ValueToEdit.Acceleration, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Hawkeye)(?=.*Acceleration).*$"))
                        {
                             targetChar = Pair.CharToEdit.Hawkeye;
                            p.editvalue(Pair.ValueToEdit.Acceleration, targetChar, "", Convert.ToSingle(i.Text));
                        }

                        if (Regex.IsMatch(i.Name, @"^(?=.*Riesz)(?=.*Acceleration).*$"))
                        {
                             targetChar = Pair.CharToEdit.Riesz;
                            p.editvalue(Pair.ValueToEdit.Acceleration, targetChar, "", Convert.ToSingle(i.Text));
                        }                      
                    }                  

                }
                // Streams are closed only after every edit, then reopened so another click in this
                // session can patch again.
                p.closestreams();
                p.reopen();
                MessageBox.Show("done!");
            return;
        }
               

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Only jump and dash are reset, both to their default of 1000. Run, walk and
            // acceleration keep whatever was typed.
            foreach (TextBox i in this.All_All.FindChildren<TextBox>())
            {
                if(i.Name == "JumpHeightVal_All")
                {
                    i.Text = Convert.ToString(defaultvalues["defaultjumpvalue"]);
                }

                if (i.Name == "DashSpeedVal_All")
                {
                    i.Text = Convert.ToString(defaultvalues["defaultdashvalue"]);
                }
            }
        }
    }

   
}
