using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.Linq;
using System.Runtime.CompilerServices;



namespace Final_installer

{
    /// <summary>
    /// Interaction for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window  //defines the class and the everything else taking place in it
    {
        public static Process nes;//holds the nes emulator process started by Darko
        public static string path;// defining a temporary path
        public MainWindow()//Initializing the mainwindow with everything set inside
        {
            InitializeComponent();
            // Pages reach this window through Application.Current.MainWindow and cast it to
            // MainWindow to call ChangeView, so it is set here right after initialization.
            Application.Current.MainWindow = this;
            Loaded += OnMainWindowLoaded;//we dont want our program to open all at one just yet we want to wait for it to load then play the first view
            // The path is static so every handler and worker thread uses the same per-run folder
            // that Window_Closed deletes.
            path = tempfolder(); //calling our tempfolder function that returns a randomly generated folder in the %userprofile%/AppData/local/temp/*random*
        }

        private void OnMainWindowLoaded(object sender, RoutedEventArgs e)//because we're inside a window we need the word that defines events in c#, that being the word within the function "RoutedEventArgs"
        {
            // The first page is only shown once the window has loaded.
            ChangeView(new welcome());
        }
        public void ChangeView(Page view)//"Mainframe.Content" did not work but "NavigationService.Navigate" did
        {
            MainFrame.NavigationService.Navigate(view);
        }

        /// <summary>
        /// when the user closes the app we kill the emulator, delete the folder from "tempfolder();" and, only if our boolean comes back positive,
        /// start the installed program. we dont wanna be killing any useful processes or start random ones too
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.Synchronized)] // waits for a game thread that is still extracting into the temp folder
        private void Window_Closed(object sender, EventArgs e)
        {

            // Matches by process name, so every running process named Nestopia is ended, not only
            // the ones started from this window.
            if (Process.GetProcessesByName("Nestopia").Length != 0) //here we do the killing, if there are emulator processes we kill them
            {
                foreach (Process proc in Process.GetProcessesByName("Nestopia"))//this one just ensures if theres another weird window that might pop up it gets them as well
                {
                    proc.Kill();
                    Console.WriteLine("killed" + proc.ToString());
                }
            }
            // Waits until every emulator process has exited, because the recursive delete below
            // fails while the emulator still holds files in the temp folder open. Kill only starts
            // termination and does not wait for it.
            while (Process.GetProcessesByName("Nestopia").Length != 0)
            {
            }
            // Removes the temp folder with all extracted music, archives and games. It must run
            // after the emulator has exited.
            Directory.Delete(path, true);


            string game_file = "COTS.exe";
            if (game_open == true)
            {

                // Only runs when game_open is true. It comes after the cleanup, so the started
                // program is not affected by the deletion above.
                Process.Start(Path.Combine(location.filepath, game_file)); // must be the last process to run in here, combining the install path with the exe name



            }


        }
        /// <summary>
        /// this boolean wont ever be touched unless the extraction, the link and the prerequisites are complete
        /// </summary>
        public static bool game_open = false;
        ///<summary>
        ///these secret lists are compared against the keys the user types; each matching sequence starts its own easter egg.
        ///
        ///<para>
        ///(Event handling) every key pressed in the window is added to "user_input", and once there are at least 4 keys
        ///we check whether the input sequence is exactly equal to one of our lists.
        ///</para>
        /// </summary>
        public static List<Key> aldw = new List<Key>() { Key.A, Key.L, Key.D, Key.W }; //List 1
        public static List<Key> konami_code = new List<Key>() {
        Key.Up,Key.Up,			Key.Down,			Key.Down,			Key.Left,			Key.Right,			Key.Left,			Key.Right,			Key.B,			Key.A }; //list 3
        public static List<Key> darko = new List<Key>() { Key.D, Key.A, Key.R, Key.K, Key.O };//list 4

        public static List<Key> adam = new List<Key>() { Key.A, Key.D, Key.A, Key.M };
        public static List<Key> neko = new List<Key>() { Key.N, Key.E, Key.K, Key.O };
        public static List<Key> mansour = new List<Key>() { Key.M, Key.A, Key.N, Key.S, Key.O, Key.U, Key.R };
        public static List<Key> kuchiki = new List<Key>() { Key.K, Key.U, Key.C, Key.H, Key.I, Key.K, Key.I };
        public static List<Key> asgore = new List<Key>() { Key.A, Key.S, Key.G, Key.O, Key.R, Key.E };
        public static List<Key> next = new List<Key>() { Key.N, Key.E, Key.X, Key.T };

        public static List<Key> user_input = new List<Key>();
        private void Window_KeyDown(object sender, KeyEventArgs e)//now lets initialize this whole thing with the window_keydown, inside of it we have conditions that if an input occurs, then what to do next
        {
            user_input.Add(e.Key);

            // SequenceEqual compares the whole buffer from its first key, so a sequence only
            // matches when nothing else was typed before it. Stray keys stay in the buffer until a
            // match clears it or the count passes 10.
            if (user_input.Count() >= 4)//all of the inputs after this only work if our list input is atleast 4 keys long
            {
                if (user_input.SequenceEqual(aldw))
                {
                    MessageBox.Show("zed is here");
                    string track = "4.mp3";
                    // The track is extracted only on first use; later matches reuse the file
                    // already in the temp folder.
                    if (File.Exists(Path.Combine(path, track)))
                    {
                        Uri fileUri = new Uri(Path.Combine(path, track));

                        // The player is paused before its Source changes, then started on the new
                        // file. Play and Pause only take effect because the player uses
                        // LoadedBehavior Manual.
                        Media_Player.Pause();
                        Media_Player.Source = fileUri;
                        Media_Player.Play();
                    }
                    else
                    {
                        extract("Final_installer", path, "assets", track);

                        Uri fileUri = new Uri(Path.Combine(path, track));

                        Media_Player.Pause();
                        Media_Player.Source = fileUri;
                        Media_Player.Play();
                    }

                    user_input.Clear();


                }

                else if (user_input.SequenceEqual(konami_code))//the input matches the konami code list
                {
                    MessageBox.Show("اوه ");
                    user_input.Clear();
                    string track;
                    // The parity of the current second picks one of two tracks, e.g. second 14
                    // gives "2.mp3" and second 15 gives "1.mp3".
                    if (DateTime.Now.Second % 2 == 0)
                    {
                        track = "2.mp3";
                    }
                    else
                    {
                        track = "1.mp3";
                    }

                    if (File.Exists(Path.Combine(path, track)))
                    {
                        Uri fileUri = new Uri(Path.Combine(path, track));

                        Media_Player.Pause();
                        Media_Player.Source = fileUri;
                        Media_Player.Play();
                    }
                    else
                    {
                        extract("Final_installer", path, "assets", track);

                        Uri fileUri = new Uri(Path.Combine(path, track));

                        Media_Player.Pause();
                        Media_Player.Source = fileUri;
                        Media_Player.Play();
                    }


                }
                else if (user_input.SequenceEqual(darko))
                {
                    MessageBox.Show("السينسي العظيم");
                    user_input.Clear();
                    // Extraction and the emulator start run off the UI thread so the window keeps
                    // handling input and music meanwhile.
                    Thread game_thread = new Thread(Darko);//runs the game on its own thread so the window stays responsive
                    game_thread.Start();
                }
                else if (user_input.SequenceEqual(next))//skipping to the finish page
                {
                    ChangeView(new finish());
                    user_input.Clear();
                    Thread game_thread = new Thread(Darko);//here we instantly create a new thread to start the nes game
                    game_thread.Start();
                }
                else if (user_input.SequenceEqual(neko))
                {
                    MessageBox.Show("نيكو");
                    user_input.Clear();
                    Thread game_thread = new Thread(Neko);
                    game_thread.Start();
                }
                else if (user_input.SequenceEqual(adam))
                {
                    // The thread is created before the message box but started after it is
                    // dismissed, so the game only starts once the user closes the box.
                    user_input.Clear();
                    Thread game_thread = new Thread(Adam);
                    MessageBox.Show("محب كوجبما ");
                    game_thread.Start();
                }
                else if (user_input.SequenceEqual(kuchiki))
                {
                    user_input.Clear();
                    Thread game_thread = new Thread(Kuchiki);
                    MessageBox.Show("كوتشيكي الثميل ");
                    game_thread.Start();
                }
                else if (user_input.SequenceEqual(mansour))
                {
                    user_input.Clear();
                    Thread game_thread = new Thread(Mansour);
                    MessageBox.Show("مرحى فلان يجرب مثيتي ");
                    game_thread.Start();
                }
                else if (user_input.SequenceEqual(asgore))
                {
                    user_input.Clear();
                    Thread game_thread = new Thread(Asgore);
                    MessageBox.Show("ماتووووووووووووووووووووووووووووووووووو ");
                    game_thread.Start();
                }
            }
            // The buffer is only cleared here once it passes 10 keys, the length of the longest
            // sequence, so a 10-key sequence can still match before the reset. A sequence longer
            // than 10 would never match without raising this limit. Example: 10 keys that match
            // nothing, then an 11th key, clears the buffer and shows the message.
            if (user_input.Count() > 10)
            {
                user_input.Clear();
                MessageBox.Show("clear");
            }


        }
        ///<summary>
        ///copies an embedded resource file to the given folder, usually our temporary directory
        ///</summary>
        public static void extract(string nSpace, string outfolder, string internalfilepath, string resource)//extracting the games, assets or the entire nestopia package
        {

            //extracting the resource file into the output directory 
            using (Stream stream = Assembly.GetCallingAssembly().GetManifestResourceStream(nSpace + "." + (internalfilepath == "" ? "" : internalfilepath + ".") + resource))//the resource name is built from the namespace, the relative path and the file name
            using (BinaryReader br = new BinaryReader(stream))// reading the binary stream of the resource
            using (FileStream fs = new FileStream(outfolder + "\\" + resource, FileMode.OpenOrCreate))//opening the output file, which is created if it doesnt exist yet
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                bw.Write(br.ReadBytes((int)stream.Length));//writes it, reading the stream using the br, or binary reader
            }
        }

        ///<summary>
        ///creates a new randomly named folder inside the temporary directory, which we delete when the window closes
        ///<returns>the full path of the new folder
        ///</returns>
        ///</summary>
        public static string tempfolder()//create a temporary folder
        {
            // Returns a random name such as "x1y2z3a4.b5c", which becomes a folder directly under
            // the user's temp directory. The same name is combined again for the return value.
            string path = Path.GetRandomFileName();
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), path));
            return Path.Combine(Path.GetTempPath(), path);
        }


        /// <summary>
        /// For our background music we restart it from the beginning whenever it ends, so it loops
        /// </summary>
        private void Window_MediaEnded(object sender, RoutedEventArgs e)//on an event handler
        {
            // Rewinding to zero and playing again loops whichever track is currently set as the
            // source.
            Media_Player.Position = TimeSpan.Zero;//when the media _player has ended execute this code automatically
            Media_Player.Play();

        }
        public static void extract_loc(string dest_path, string file)//extracts the archived file into the destination folder
        {

            // Extract is called with false, so files that already exist in the destination are not
            // replaced. Launching the same game again reuses the files from the first run.
            using (var archive = new SevenZipExtractor.ArchiveFile(file))
            {
                archive.Extract(dest_path, false);
            }
        }

        // Synchronized: one game thread at a time, so a second one never finds the emulator
        // archive before the emulator is extracted, nor writes the same file at once.
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Darko()
        {
            // The emulator archive stays in the temp folder after extraction, so its presence
            // marks that the emulator folder already exists and only the game needs extracting.
            if (File.Exists(Path.Combine(path, "nestopia.7z")))//if the emulator archive is already in our temporary folder, only the game is needed
            {
                extract("Final_installer", path, "zelda", "Legend_of_Zelda.7z");
                extract_loc(path, Path.Combine(path, "Legend_of_Zelda.7z"));
                // The emulator path must match the folder name inside nestopia.7z, and the ROM
                // path must match the layout of the game archive.
                Process.Start(Path.Combine(path, @"nestopia_1.51.0-win32\nestopia.exe"), Path.Combine(path, @"Legend_of_Zelda/Legend_of_Zelda.nes"));//starting nestopia with the extracted game.nes
            }
            else//otherwise the emulator has to be extracted first




            {
                extract("Final_installer", path, "zelda", "nestopia.7z");// we get nestopia ready so we can start our game
                extract_loc(path, Path.Combine(path, "nestopia.7z"));

                extract("Final_installer", path, "zelda", "Legend_of_Zelda.7z");
                extract_loc(path, Path.Combine(path, "Legend_of_Zelda.7z"));



                // Only this branch keeps the started process in nes; the other launches do not
                // store theirs.
                nes = Process.Start(Path.Combine(path, @"nestopia_1.51.0-win32\nestopia.exe"), Path.Combine(path, @"Legend_of_Zelda/Legend_of_Zelda.nes"));//starting the new process of the nestopia emulator

            }

        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Neko()
        {
            if (File.Exists(Path.Combine(path, "nestopia.7z")))//if the emulator archive is already in our temporary folder, only the game is needed
            {
                extract("Final_installer", path, "zelda", "Zelda_2_The_Adventure_of_Link.7z");
                extract_loc(path, Path.Combine(path, "Zelda_2_The_Adventure_of_Link.7z"));
                Process.Start(Path.Combine(path, @"nestopia_1.51.0-win32\nestopia.exe"), Path.Combine(path, @"Zelda_2_The_Adventure_of_Link/Zelda_2_The_Adventure_of_Link.nes"));//starting nestopia with the extracted game.nes
            }
            else

            {
                extract("Final_installer", path, "zelda", "nestopia.7z");// we get nestopia ready so we can start our game
                extract_loc(path, Path.Combine(path, "nestopia.7z"));

                extract("Final_installer", path, "zelda", "Zelda_2_The_Adventure_of_Link.7z");
                extract_loc(path, Path.Combine(path, "Zelda_2_The_Adventure_of_Link.7z"));

                Process.Start(Path.Combine(path, @"nestopia_1.51.0-win32\nestopia.exe"), Path.Combine(path, @"Zelda_2_The_Adventure_of_Link/Zelda_2_The_Adventure_of_Link.nes"));


            }

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Mansour()
        {
            if (File.Exists(Path.Combine(path, "nestopia.7z")))//if the emulator archive is already in our temporary folder, only the game is needed
            {
                extract("Final_installer", path, "mario", "Super_Mario_Bros.7z");
                extract_loc(path, Path.Combine(path, "Super_Mario_Bros.7z"));
                // This ROM is expected directly in the temp folder, so its archive has to hold it
                // without a subfolder.
                Process.Start(Path.Combine(path, @"nestopia_1.51.0-win32\nestopia.exe"), Path.Combine(path, @"Super_Mario_Bros.nes"));//starting nestopia with the extracted game.nes
            }
            else

            {
                extract("Final_installer", path, "zelda", "nestopia.7z");// we get nestopia ready so we can start our game
                extract_loc(path, Path.Combine(path, "nestopia.7z"));

                extract("Final_installer", path, "mario", "Super_Mario_Bros.7z");
                extract_loc(path, Path.Combine(path, "Super_Mario_Bros.7z"));

                Process.Start(Path.Combine(path, @"nestopia_1.51.0-win32\nestopia.exe"), Path.Combine(path, @"Super_Mario_Bros.nes"));


            }

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Adam()
        {
            if (File.Exists(Path.Combine(path, "nestopia.7z")))//if the emulator archive is already in our temporary folder, only the game is needed
            {
                extract("Final_installer", path, "mario", "Super_Mario_Bros2.7z");
                extract_loc(path, Path.Combine(path, "Super_Mario_Bros2.7z"));
                Process.Start(Path.Combine(path, @"nestopia_1.51.0-win32\nestopia.exe"), Path.Combine(path, @"Super_Mario_Bros2.nes"));//starting nestopia with the extracted game.nes
            }
            else

            {
                extract("Final_installer", path, "zelda", "nestopia.7z");// we get nestopia ready so we can start our game
                extract_loc(path, Path.Combine(path, "nestopia.7z"));

                extract("Final_installer", path, "mario", "Super_Mario_Bros2.7z");
                extract_loc(path, Path.Combine(path, "Super_Mario_Bros2.7z"));

                Process.Start(Path.Combine(path, @"nestopia_1.51.0-win32\nestopia.exe"), Path.Combine(path, @"Super_Mario_Bros2.nes"));


            }

        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Kuchiki()
        {
            if (File.Exists(Path.Combine(path, "nestopia.7z")))//if the emulator archive is already in our temporary folder, only the game is needed
            {
                extract("Final_installer", path, "mario", "Super_Mario_Bros3.7z");
                extract_loc(path, Path.Combine(path, "Super_Mario_Bros3.7z"));
                Process.Start(Path.Combine(path, @"nestopia_1.51.0-win32\nestopia.exe"), Path.Combine(path, @"Super_Mario_Bros3.nes"));//starting nestopia with the extracted game.nes
            }
            else

            {
                extract("Final_installer", path, "zelda", "nestopia.7z");// we get nestopia ready so we can start our game
                extract_loc(path, Path.Combine(path, "nestopia.7z"));

                extract("Final_installer", path, "mario", "Super_Mario_Bros3.7z");
                extract_loc(path, Path.Combine(path, "Super_Mario_Bros3.7z"));

                Process.Start(Path.Combine(path, @"nestopia_1.51.0-win32\nestopia.exe"), Path.Combine(path, @"Super_Mario_Bros3.nes"));


            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Asgore()
        {
            if (File.Exists(Path.Combine(path, "nestopia.7z")))//if the emulator archive is already in our temporary folder, only the game is needed
            {
                extract("Final_installer", path, "mario", "Super_Mario_World.7z");
                extract_loc(path, Path.Combine(path, "Super_Mario_World.7z"));
                Process.Start(Path.Combine(path, @"nestopia_1.51.0-win32\nestopia.exe"), Path.Combine(path, @"Super_Mario_World.nes"));//starting nestopia with the extracted game.nes
            }
            else

            {
                extract("Final_installer", path, "zelda", "nestopia.7z");// we get nestopia ready so we can start our game
                extract_loc(path, Path.Combine(path, "nestopia.7z"));

                extract("Final_installer", path, "mario", "Super_Mario_World.7z");
                extract_loc(path, Path.Combine(path, "Super_Mario_World.7z"));

                Process.Start(Path.Combine(path, @"nestopia_1.51.0-win32\nestopia.exe"), Path.Combine(path, @"Super_Mario_World.nes"));

            }
        }
        private void Button_Click(object sender, RoutedEventArgs e)//for our exit button in "ui"
        {
            // Closing the window raises Closed, which runs the cleanup in Window_Closed.
            this.Close();

        }
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)//a function to move the entire installer with the mouse
        {
            // DragMove only works while the left button is held down; calling it otherwise throws.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }
    }
}
