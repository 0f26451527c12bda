/*
 * Stores a window size as text such as "800x600" in a file under the user's local application data
 * folder and reads it back as a nullable Eto size. The getter returns null when the file is
 * missing, blank or malformed. Setting null writes an empty file, so later reads return null. Read
 * and write exceptions are swallowed.
 */
using System;
using System.IO;
using Eto.Forms;
using Manager;
using Eto.Drawing;

namespace ManagerDesktop.IO
{
    public static class Size
    {
        static string dir = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "Manager");
        static string file = Path.Combine (dir, "size");
        
        public static Eto.Drawing.Size? Current { 		
			get 
			{
                if (File.Exists(file)) {
                    try {
                        string text = File.ReadAllText(file);
                            if (!string.IsNullOrWhiteSpace(text)) {
                            // For "800x600", parts is ["800","600"] and the result is Size(800,
                            // 600). Text like "800x" parses an empty string, which throws and ends
                            // in null.
                            string[] parts = text.Split('x');

                            if (parts.Length == 2) {
                                int width = int.Parse(parts[0]);
                                int height = int.Parse(parts[1]);
                                return new Eto.Drawing.Size(width, height);
                            }
                        }
                    }
                    catch {}
                }

                return null;
            }

            set {
                try {
                    // File.WriteAllText does not create missing folders, so the directory must
                    // exist first.
                    if (!Directory.Exists(dir)) {
                        Directory.CreateDirectory(dir);
                    }

                    if (value.HasValue) {
                        File.WriteAllText(file, value.Value.Width + "x" + value.Value.Height);
                    } else {
                        File.WriteAllText(file, string.Empty);
                    }
                }
                catch {}
            }
		}   
    }
}
