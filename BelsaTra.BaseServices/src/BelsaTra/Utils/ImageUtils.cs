/*
 * Provides WPF bitmap helpers for loading images from files or streams, making one colour
 * transparent, cropping, and capturing the screen through GDI. The same file holds profiling,
 * dispatcher and resource-sharing helpers. The loaders taking BitmapCreateOptions wrap their work
 * in an HpcHelperNET, which calls Start on a static HighPerfCounterNET when created and Stop when
 * disposed, so each call adds one timing sample. UIDispatcher keeps one process-wide Dispatcher,
 * which Initialize sets from the first calling thread. SharedResources is an attached property
 * that merges named resource dictionaries into elements and caches them through weak references so
 * elements can share one instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Drawing;
using System.Windows.Threading;
using System.IO.Packaging;
using BelsaTra.BaseServices.DebugUtils;


namespace BelsaTra.Utils
{
	public class ImageUtils
	{
        /// <summary>
        /// Converts the image to Bgra32 so every pixel is four bytes in B, G, R, A order. It then
        /// sets alpha to 0 for each pixel whose B, G and R match transparentColor, ignoring that
        /// colour's own alpha, and builds a new bitmap from the edited bytes.
        /// </summary>
        public static BitmapSource GetImageWithTransparentBackground( BitmapImage bi, System.Windows.Media.Color transparentColor )
        {
            BitmapSource newBi = bi;
            if( newBi.Format != PixelFormats.Bgra32 )
                newBi = new FormatConvertedBitmap( newBi, PixelFormats.Bgra32, null, 0 );

            // Worked example: a 100-pixel-wide Bgra32 image has 32 bits per pixel, so stride = 100
            // * 32 / 8 = 400 bytes per row.
            int stride = newBi.PixelWidth * newBi.Format.BitsPerPixel / 8;
            byte[] pixelBytes = new byte[ newBi.PixelHeight * stride ];
            newBi.CopyPixels( pixelBytes, stride, 0 );

            // The loop steps 4 bytes at a time across height * stride bytes, so counter always
            // lands on the blue byte of a pixel, and counter + 3 is its alpha.
            for( int counter = 0; counter < newBi.PixelHeight * stride; counter += newBi.Format.BitsPerPixel / 8 )
                if( pixelBytes[ counter ] == transparentColor.B
                    && pixelBytes[ counter + 1 ] == transparentColor.G
                    && pixelBytes[ counter + 2 ] == transparentColor.R )
                    pixelBytes[ counter + 3 ] = 0;

            return BitmapSource.Create( newBi.PixelWidth,
                                        newBi.PixelHeight,
                                        newBi.DpiX, newBi.DpiY,
                                        PixelFormats.Bgra32,
                                        newBi.Palette,
                                        pixelBytes,
                                        stride );
        }
        
        /// <summary>
        /// Returns null instead of throwing. Both the explicit bounds failure and any exception
        /// from CroppedBitmap initialisation are caught, logged at Debug level, and turned into
        /// null.
        /// </summary>
        public static CroppedBitmap GetPartOfImage( BitmapSource biSource, int xStart, int yStart, int width, int height )
        {
			try
			{
				// Worked example: a 200x100 source with yStart 80 and height 30 gives 110 > 100,
				// so the request is rejected. The check uses width and height as passed, before
				// any substitution below.
				if( biSource.PixelHeight < yStart + height
                    || biSource.PixelWidth < xStart + width )
				{
                    throw new Exception( "Invalid parameters for GetPartOfImage" );
				}

                // A width or height of zero or less selects the full source dimension instead.
                int newWidth = ( width > 0 ) ? width : biSource.PixelWidth;
                int newHeight = ( height > 0) ? height : biSource.PixelHeight;
                
				CroppedBitmap cb = new CroppedBitmap();
				cb.BeginInit();
				cb.Source = biSource;
				// Define the Rectangle to cut out at a specified pixel position
				cb.SourceRect = new Int32Rect( xStart, yStart, newWidth, newHeight );
				cb.EndInit();
				return cb;
			}
			catch( System.Exception ex )
			{
				Logger.Instance( ).WriteLog( LogLevels.Debug, "Error: " + ex.Message );
				return null;
			}
		}

        /// <summary>
        /// Coordinates and sizes are truncated to int. The screen area at (x, y) is copied to the
        /// top-left of a new bitmap, and ConvertImage then disposes that bitmap.
        /// </summary>
        public static BitmapSource GetScreenShot(double x, double y, double width, double height)
        {
            // Create a graphics context from a bitmap - this will copy from screen to it
            Bitmap bmp = new Bitmap((int)width, (int)height);
            Graphics gOut = Graphics.FromImage(bmp);
            gOut.CopyFromScreen ((int)x, (int)y, 0, 0, new System.Drawing.Size((int)width, (int)height));
            gOut.Dispose ();
            
            // Convert it to something WPF can use
            return ConvertImage(bmp);
        }

        /// <summary>
        /// Helper to convert a bitmap to the native WPF bitmapsource
        /// </summary>
        private static BitmapSource ConvertImage(Bitmap image)
        {
            if (image == null)
            {
                return null;
            }

            // GetHbitmap creates a GDI bitmap handle owned by the caller, which is why
            // DeleteObject follows once the WPF bitmap has been created from it.
            IntPtr hBmp = image.GetHbitmap ();

            BitmapSource bitmapSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                                         hBmp, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());

            Gdi32.DeleteObject (hBmp);
            image.Dispose();

            // A frozen bitmap can be used from threads other than the one that created it.
            if (bitmapSource.CanFreeze)
                bitmapSource.Freeze();

			return bitmapSource;
        }
        
        /// <summary>
        /// Returns null for a null or empty path, for a false result from GenUtils.FileToBytes, or
        /// for any exception, which is logged with the path.
        /// </summary>
        static public BitmapImage GetImageFromFile( string strPath, bool bSharedAccess )
		{
			if( string.IsNullOrEmpty( strPath ) )
				return null;
			
			try
			{
				if( bSharedAccess )
				{
					byte[] bytes;
					long nSourceSize;
					if( GenUtils.FileToBytes( strPath, out bytes, out nSourceSize ) == false )
						return null;

					BitmapImage bitmap = new BitmapImage();
					bitmap.BeginInit();
					// With shared access the image is decoded from an in-memory copy of the file's
					// bytes, so the bitmap's source is the MemoryStream and not the file.
					bitmap.StreamSource = new MemoryStream( bytes );
					bitmap.EndInit();
					bitmap.Freeze( );

					return bitmap;
				}
				else
				{
					BitmapImage bitmap = new BitmapImage();
					bitmap.BeginInit();
					// new Uri(string) throws for a relative path, so this branch needs an absolute
					// path or URI. The exception is caught below and yields null.
					bitmap.UriSource = new Uri( strPath );
					bitmap.EndInit();
					bitmap.Freeze( );				

					return bitmap;
				}
			}
			catch( System.Exception ex )
			{
				Logger.Instance( ).WriteLog( LogLevels.Debug, strPath + ": " + ex.Message );
				return null;
			}
		}
         
        /// <summary>
        /// Each call, successful or not, is timed in hpc_GetImageFromFile, because the using block
        /// disposes the helper on every exit, including the return in the catch.
        /// </summary>
        public static BitmapImage GetImageFromFile(string strPath, BitmapCreateOptions createOptions)
        {
            using (HpcHelperNET hpcHelper = new HpcHelperNET(hpc_GetImageFromFile))
            {
                try
                {
                    BitmapImage bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    bitmap.CreateOptions = createOptions;
                    // A null or malformed path makes the Uri constructor throw, which is logged
                    // and turned into null.
                    bitmap.UriSource = new Uri(strPath);
                    bitmap.EndInit();
                    bitmap.Freeze();
                    return bitmap;
                }
                catch (System.Exception ex)
                {
                    Logger.Instance().WriteLog(LogLevels.Debug, strPath + ": " + ex.Message);
                    return null;
                }
            }
        }

        /// <summary>
        /// The stream is not closed here, so it stays owned by the caller. Timing goes to
        /// hpc_GetImageFromStream, and failures are logged without any source name.
        /// </summary>
        public static BitmapImage GetImageFromStream(Stream stream, BitmapCreateOptions createOptions)
        {
            using (HpcHelperNET hpcHelper = new HpcHelperNET(hpc_GetImageFromStream))
            {
                try
                {
                    BitmapImage bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    bitmap.CreateOptions = createOptions;
                    bitmap.StreamSource = stream;
                    bitmap.EndInit();
                    bitmap.Freeze();
                    return bitmap;
                }
                catch (System.Exception ex)
                {
                    Logger.Instance().WriteLog(LogLevels.Debug, ex.Message);
                    return null;
                }
            }
        }
        
       /// <summary>
       /// Copies a width x height block of the desktop starting at screen position (x, y) into a
       /// compatible GDI bitmap with BitBlt, then wraps it as a BitmapSource. Handles are released
       /// in the finally block.
       /// </summary>
       public static BitmapSource CaptureRegion(IntPtr hWnd, int x, int y, int width, int height, bool addToClipboard)
       {
          IntPtr hdcScreen = IntPtr.Zero;
          IntPtr hdcMemDC = IntPtr.Zero;
          IntPtr hBitmap = IntPtr.Zero;
          BitmapSource source = null;
          try
          {
 
             //get the hDC of the desktop window
             hdcScreen = User32.GetDC(User32.GetDesktopWindow());

             //create a device context we can copy to
             hdcMemDC = Gdi32.CreateCompatibleDC(hdcScreen);

             //create a bitmap we can copy it to
             hBitmap = Gdi32.CreateCompatibleBitmap(hdcScreen, width, height);

             //select the bitmap object
             Gdi32.SelectObject(hdcMemDC, hBitmap);

             //bitblt over
             Gdi32.BitBlt(hdcMemDC, 0, 0, width, height, hdcScreen, x, y, Win32Enums.TernaryRasterOperations.SRCCOPY);

             //get a .NET image object for it
             source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, System.IntPtr.Zero, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
          }
          catch (Exception ex)
          {
             // Any failure is rethrown as a plain Exception whose message carries the region and
             // the original message.
             throw new Exception(string.Format("Error capturing region {0},{1},{2},{3}. {4}", x, y, width, height, ex.Message));
          }
          finally
          {
             // Runs on success and on failure, so the handles are released even if the capture
             // throws. The memory DC is deleted first, so the bitmap is no longer selected into it.
             Gdi32.DeleteDC(hdcMemDC);
             Gdi32.DeleteObject(hBitmap);
 
             //free up the Dc
             User32.ReleaseDC(IntPtr.Zero, hdcScreen);
             
          }

          // Reached only on success. Before this point, the finally block has already deleted the
          // GDI bitmap the BitmapSource was created from.
          return source;
       }

       /// <summary>
       /// Virtual-screen bounds cover all monitors, and their left and top can be negative when a
       /// monitor sits left of or above the primary one.
       /// </summary>
       public static BitmapSource CaptureFullScreen(bool addToClipboard)
       {
           return CaptureRegion(User32.GetDesktopWindow(),
               (int)SystemParameters.VirtualScreenLeft,
               (int)SystemParameters.VirtualScreenTop,
               (int)SystemParameters.VirtualScreenWidth,
               (int)SystemParameters.VirtualScreenHeight, addToClipboard);
      }

       /// <summary>
       /// These static counters are shared by every caller. Each call to the matching
       /// BitmapCreateOptions loader adds one sample.
       /// </summary>
       public static HighPerfCounterNET hpc_GetImageFromFile = new HighPerfCounterNET("ImageUtils.GetImageFromFile");
       public static HighPerfCounterNET hpc_GetImageFromStream = new HighPerfCounterNET("ImageUtils.GetImageFromStream");
	}

    /// <summary>
    /// Accumulates a call count, total elapsed ticks and the largest single interval between paired
    /// Start and Stop calls. The tick values come from the Windows performance counter, and the
    /// results are converted to milliseconds on request.
    /// </summary>
    public class HighPerfCounterNET
    {
        string m_name;
        bool m_started;

        long m_count = 0;
        long m_total = 0;
        long m_max = 0;
        long m_lastStart = 0;
        long m_frequency = 0;

        public HighPerfCounterNET(string name)
        {
            m_name = name;
            m_started = false;

            // Ticks per second. Reset leaves this value alone because it only needs to be read
            // once.
            Kernel32.QueryPerformanceFrequency(out m_frequency);
        }

        public void Start()
        {
            m_started = true;
            // The count rises on Start, so a Start with no matching Stop is counted but adds no
            // time. A second Start before Stop overwrites m_lastStart.
            ++m_count;

            Kernel32.QueryPerformanceCounter(out m_lastStart);
        }

        public void Stop()
        {
            m_started = false;

            long endTime = 0;
            Kernel32.QueryPerformanceCounter(out endTime);

            // The interval is measured from the most recent Start. The longest one seen so far is
            // kept in m_max.
            long elapsedTime = endTime - m_lastStart;
            m_total += elapsedTime;
            if (elapsedTime > m_max)
            {
                m_max = elapsedTime;
            }
        }

        public void Reset()
        {
            m_started = false;
            m_count = 0;
            m_total = 0;
            m_max = 0;
            m_lastStart = 0;
        }

        public override string ToString()
        {
            return string.Format("PROFILE\t{0}\t{1}\t{2:#,0.000}\t{3:#,0.000}\t{4}",
                                 m_name, m_count, AverageMillis(), MaxMillis(), TotalMillis());
        }

        public double AverageMillis()
        {
            // Worked example: frequency 10,000,000 and total 25,000,000 ticks over 5 calls give
            // 2500 ms total and an average of 500 ms. With zero calls the double division yields
            // NaN.
            return 1000.0 * m_total / m_frequency / m_count;
        }

        public double MaxMillis()
        {
            return 1000.0 * m_max / m_frequency;
        }

        public int TotalMillis()
        {
            // Truncated toward zero, so a total of 2.9 ms reports as 2.
            return (int)(1000.0 * m_total / m_frequency);
        }
    }

    // Wrapper for hpc_start and hpc_stop
    public class HpcHelperNET : IDisposable
    {
        HighPerfCounterNET m_counter;

        /// <summary>
        /// Starts timing on construction and stops on Dispose. Inside a using block, each exit path
        /// therefore records exactly one interval.
        /// </summary>
        public HpcHelperNET(HighPerfCounterNET counter)
        {
            m_counter = counter;
            m_counter.Start();
        }

        public void Dispose()
        {
            m_counter.Stop();
        }
    }

    // DispatcherHelpers
    public static class UIDispatcher
    {
        /// <summary>
        /// Initialize runs here only when the default value of IsInDesignModeProperty is true.
        /// Otherwise Dispatcher stays null until some caller invokes Initialize, and BeginInvoke
        /// called before that throws a NullReferenceException.
        /// </summary>
        static UIDispatcher()
        {
            // Important! We need to initialize WPF to make sure we can 
            // use the Dispatcher.
            // This won't work if the creation of the dispatcher is 
            // delayed until we're actually running
            bool designMode = (bool)DesignerProperties.IsInDesignModeProperty
                                    .GetMetadata(typeof(DependencyObject))
                                    .DefaultValue;
            if (designMode)
                Initialize();
        }

        public static Dispatcher Dispatcher { get; private set; }

        public static void BeginInvoke(Action action)
        {
            // On the dispatcher's own thread the action runs synchronously before this method
            // returns. From any other thread it is queued and runs later.
            if (Dispatcher.CheckAccess())
                action();
            else
                Dispatcher.BeginInvoke(action);
        }

        /// <summary>
        /// Initialize the UI dispatcher with the dispatcher of the calling thread.
        /// </summary>
        public static void Initialize()
        {
            // The first caller wins, and later calls from any thread leave the stored dispatcher
            // unchanged.
            if (Dispatcher != null)
                return;

            Dispatcher = Dispatcher.CurrentDispatcher;
        }
    }



    /// <summary>
    /// Attached property taking a ';'-separated list of resource dictionary names. Each name is
    /// resolved through GetResourceDictionary and merged into the element later on its dispatcher.
    /// Changing the value only adds dictionaries; it never removes ones merged earlier.
    /// </summary>
    public static class SharedResources
    {
        // Using a DependencyProperty as the backing store for MergedDictionaries.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty MergedDictionariesProperty =
            DependencyProperty.RegisterAttached("MergedDictionaries", typeof(string), typeof(SharedResources), new FrameworkPropertyMetadata(null, OnMergedDictionariesChanged));

        /// <summary>
        /// Keyed by dictionary name. Weak references let an instance be shared while elements hold
        /// it, and be collected and reloaded once none do.
        /// </summary>
        internal static Dictionary<string, WeakReference> sharedDictionaries = new Dictionary<string, WeakReference>();

        #region Getter/Setter
        public static string GetMergedDictionaries(DependencyObject d)
        {
            return (string)d.GetValue(MergedDictionariesProperty);
        }
        public static void SetMergedDictionaries(DependencyObject d, string value)
        {
            d.SetValue(MergedDictionariesProperty, value);
        }
        #endregion

        #region Events
        private static void OnMergedDictionariesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null or empty value merges nothing.
            if (string.IsNullOrEmpty(e.NewValue as string))
                return;

            bool isInDesignMode = DesignerProperties.GetIsInDesignMode(d);
            string[] dictionaryNames = (e.NewValue as string).Split(';');  // We're using a single attached property to store a collection of dictionary names.

            foreach (var dictionaryName in dictionaryNames)
            {
                ResourceDictionary dictionary = GetResourceDictionary(dictionaryName, isInDesignMode);
                // A name that does not load as a ResourceDictionary is skipped. Merging is queued
                // on the element's dispatcher, so the resources appear asynchronously after this
                // handler returns.
                if (dictionary != null)
                {
                    // We need to add the dictionary to the element on the UI thread.
                    d.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() => AttachResourceDictionaryToElement(d, dictionary)));
                }
            }

        }
        #endregion

        private static ResourceDictionary GetResourceDictionary(string dictionaryName, bool isInDesignMode)
        {
            ResourceDictionary dictionary = null;
            // In design mode the cache is not read, so each element loads its own instance. The
            // cache is still written below.
            if (!isInDesignMode && sharedDictionaries.ContainsKey(dictionaryName))
            {
                // If the shared dictionary exists then we're going to return the shared instance.
                dictionary = sharedDictionaries[dictionaryName].Target as ResourceDictionary;
            }

            if (dictionary == null)
            {
                // We don't have a shared dictionary instance or the instance was GC'd, so we're loading a new one.
                dictionary = Application.LoadComponent(new Uri("TormeraGUI;component/Styles/" + dictionaryName, UriKind.Relative)) as ResourceDictionary;
                // The entry is overwritten whenever a new instance loads, which replaces a
                // reference whose target has been collected.
                sharedDictionaries[dictionaryName] = new WeakReference(dictionary);
            }

            return dictionary;
        }

        internal static void AttachResourceDictionaryToElement(DependencyObject d, ResourceDictionary dictionary)
        {
            using (new ScopedTraceNET("AttachResourceDictionaryToElement"))
            {
                // Only FrameworkElement and FrameworkContentElement have a Resources property. Any
                // other DependencyObject is silently left unchanged.
                if (d is FrameworkElement)
                {
                    var element = d as FrameworkElement;
                    element.Resources.MergedDictionaries.Add(dictionary);
                }
                else if (d is FrameworkContentElement)
                {
                    var element = d as FrameworkContentElement;
                    element.Resources.MergedDictionaries.Add(dictionary);
                }
            }
        }
    }
}
