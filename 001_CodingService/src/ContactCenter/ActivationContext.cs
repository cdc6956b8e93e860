/*
 * Loads a side-by-side manifest into a Windows activation context and activates that context on
 * the calling thread through Kernel32. Initialise resolves the manifest path, creates the context,
 * then activates it, stopping at the first failure and reporting it through the error string. The
 * handle and cookie fields are shared with Dispose, which undoes whichever of those steps
 * succeeded.
 */
namespace ContactCenter
{
	using System;
	using System.Security;
	using System.Runtime.InteropServices;
    using System.IO;
	
	[SuppressUnmanagedCodeSecurity]
	public class ActivationContext : IDisposable
	{
		[DllImport("Kernel32.dll", SetLastError=true)]
		static extern IntPtr CreateActCtx(ref ACTCTX actctx);
		[DllImport("Kernel32.dll", SetLastError=true)]
		static extern void ReleaseActCtx(IntPtr hActCtx);
		[DllImport("Kernel32.dll", SetLastError=true)]
		static extern bool ActivateActCtx(IntPtr hActCtx, out IntPtr lpCookie);
		[DllImport("Kernel32.dll", SetLastError=true)]
		static extern bool DeactivateActCtx(uint dwFlags, IntPtr lpCookie);
		[DllImport("Kernel32.dll", SetLastError=true)]
		static extern bool GetCurrentActCtx(ref IntPtr hActCtx);
		
		/// <summary>
		/// Each step depends on the previous one: activation needs the handle that creation stores
		/// in hActCtx.
		/// </summary>
		public bool Initialise(string manifestLocation, ref string error)
		{
			if(SetManifestLocation(manifestLocation,ref error))
			{
				if(CreateActivationContext(ref error))
				{
					if(!ActivateActCtx(hActCtx,out lpCookie))
					{
						// Clearing the cookie keeps Dispose from deactivating a context that was
						// never activated.
						lpCookie = IntPtr.Zero;
						error = String.Format("ActivateActCtx error: {0}",Marshal.GetLastWin32Error() );
						return false;
					}
					return true;
				}
			}
			return false;
		}

		
		/// <summary>
		/// Mirrors the native ACTCTX layout; only cbSize and lpSource are filled in, so the
		/// remaining fields stay zero or null.
		/// </summary>
		private struct ACTCTX
		  {
		    public int    cbSize;
		    public uint   dwFlags;
		    public string lpSource;
		    public ushort wProcessorArchitecture;
		    public ushort wLangId;
		    public string lpAssemblyDirectory;
		    public string lpResourceName;
		    public string lpApplicationName;
		  }

		string _ManifestLocation;
		IntPtr lpCookie = IntPtr.Zero;
		IntPtr hActCtx = IntPtr.Zero;

		//////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		///		Constructor
		/// </summary>
		///		
		public ActivationContext( )
		{
		}
		
		/// <summary>
		///		Clean up the activation context.
		/// </summary>
		~ActivationContext()
		{
			Dispose(false);
		}

		
		void IDisposable.Dispose()
		{
			Dispose(true);
		}

		
		void Dispose(bool disposing)
		{
			// The context is deactivated before its handle is released, and only by Dispose: a
			// cookie belongs to the thread that activated it, and the finalizer runs on another.
			if(disposing && lpCookie != IntPtr.Zero)
			{
				DeactivateActCtx(0, lpCookie);
				lpCookie = IntPtr.Zero;
			}

			// A value of -1 is INVALID_HANDLE_VALUE, which CreateActCtx returns on failure, so
			// only a real handle is released.
			if(hActCtx != IntPtr.Zero && hActCtx != new IntPtr(-1) )
			{
				ReleaseActCtx(hActCtx);
				hActCtx = IntPtr.Zero;
			}
		}

		bool SetManifestLocation(string manifestLocation,ref string error)
		{
			//
			// Determine which folder the dll is in if path is not rooted
			//

			_ManifestLocation = manifestLocation;

			// A relative name is resolved against the executing assembly's folder, so
			// "app.manifest" beside C:\Bin\x.dll becomes C:\Bin\app.manifest; UnescapeDataString
			// turns "%20" in the URI path back into spaces.
			if( Path.IsPathRooted(manifestLocation) == false )
			{
                UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                path = Path.GetDirectoryName(path);
				_ManifestLocation = Path.Combine(path, manifestLocation);
			}
	
			// Checking the file first gives a readable message instead of a bare Win32 error code.
			if(!File.Exists(_ManifestLocation))
			{
				error = String.Format("Could not find manifest at location:\n\"{0}\"",_ManifestLocation);
				return false;
			}
			return true;
		}

		//////////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		///		Create activation context with manifest
		/// </summary>
		///		
		bool CreateActivationContext(ref string error)
		{
			// Locking on the type object serialises context creation across every instance.
			lock(typeof(ActivationContext))
			{
				ACTCTX actctx = new ACTCTX();

				// The native call requires cbSize to match the marshalled struct size.
				actctx.cbSize = Marshal.SizeOf(typeof(ACTCTX));
				actctx.lpSource = _ManifestLocation;

				hActCtx = CreateActCtx(ref actctx);

				// On failure hActCtx keeps -1, which Dispose skips.
				if(hActCtx != new IntPtr(-1) )
				{
					return true;
				}
				error = String.Format("CreateActCtx error: {0}",Marshal.GetLastWin32Error() );
				return false;
			}
		}
		
	}
}
