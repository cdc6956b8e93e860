/*
 * Registers MIME mappings for two extensions in the local IIS metabase. AddEntry finds the
 * extension's mapping, keeps it if the type matches, replaces it otherwise, then commits. Main
 * counts the calls that changed something and prints any exception's message.
 */
using System;
using System.Linq;
using System.DirectoryServices;

using IISOle;


namespace SetMIMEMaps
{
    class Program
    {
        static bool AddEntry(string extension, string type)
        {
            bool exists = false;
            DirectoryEntry root = null;
            try
            {
                root = new DirectoryEntry("IIS://Localhost/MimeMap");

                PropertyValueCollection collection = root.Properties["MimeMap"];

                // OfType keeps only MimeMap elements; this list is a snapshot for searching, while
                // removals and additions go to collection itself.
                var maps = (from map in ((object[])collection.Value).OfType<MimeMap>()
                            select map).ToList();

                exists = false;
                // CompareTo is case-sensitive, so ".XAP" would not match ".xap".
                MimeMap mm = (from map in maps
                              where map.Extension.CompareTo(extension) == 0
                              select map).FirstOrDefault();

                // An existing entry with a different type is removed, so the new mapping replaces
                // it rather than standing beside it.
                if (mm != null)
                {
                    // already exists -- check MIME
                    if (mm.MimeType.CompareTo(type) == 0)
                        exists = true;
                    else
                        collection.Remove(mm);

                }

                if (!exists)
                {
                    // The collection holds COM MimeMap objects, so the new entry is created from
                    // its class ID.
                    var mime = (IISOle.MimeMap)Activator.CreateInstance(
                        Type.GetTypeFromCLSID(new Guid("9036B028-A780-11D0-9B3D-0080C710EF95")));

                    mime.Extension = extension;
                    mime.MimeType = type;

                    collection.Add(mime);
                }

                root.CommitChanges();
                // A replaced type returns false, like a new entry.
                return exists;
            
            } finally {
                if (root != null)
                    root.Dispose();
            }


        }


        static void Main(string[] args)
        {
            try
            {
                int added = 0;

                // Each false result adds one, so the count runs from 0 to 2.
                added += AddEntry(".xap","application/x-silverlight-app") ? 0 : 1;
                added += AddEntry(".xaml", "application/xaml+xml") ? 0 : 1;

                Console.WriteLine("Added {0} entries.", added);


                }
            catch (Exception Ex)
            {
                Console.WriteLine (Ex.Message);
            }
        }

    }
}
