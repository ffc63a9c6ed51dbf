// Stand-in for the outside thumbnail library element.controls: it hands on to Magick.NET to read
// pictures that System.Drawing cannot (such as .psd) and returns a thumbnail.
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using ImageMagick;

namespace element.controls
{
	public class CReViewFile
	{
		public enum ImageClass
		{
			Nativer
		}
	}

	public class MemoryDataBase
	{
		public class CThumbByMatic
		{
			[DllImport("libdl.so.2")]
			private static extern IntPtr dlopen(string file, int mode);

			/// <summary>
			/// Magick.NET's native library carries its own GLib, which clashes with the system GLib
			/// that libgdiplus loads under Mono. Loaded first with RTLD_NOW | RTLD_DEEPBIND, it binds to its own.
			/// </summary>
			static CThumbByMatic()
			{
				if (Environment.OSVersion.Platform == PlatformID.Unix)
				{
					string arch = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? "arm64" : "x64";
					dlopen(Path.GetDirectoryName(typeof(MagickImage).Assembly.Location) + "/libMagick.Native-Q8-" + arch + ".dll.so", 2 | 8);
				}
			}

			/// <summary>
			/// The picture at path, scaled down to fit width x height (stretched to it when keepRatio is false).
			/// </summary>
			public static Image GFLThumbImage(CReViewFile.ImageClass imageClass, string path, int width, int height, bool keepRatio)
			{
				using (MagickImage image = new MagickImage(path))
				{
					image.Thumbnail(new MagickGeometry((uint)width, (uint)height) { IgnoreAspectRatio = !keepRatio, Greater = true });
					return new Bitmap(new MemoryStream(image.ToByteArray(MagickFormat.Png)));
				}
			}
		}
	}
}
