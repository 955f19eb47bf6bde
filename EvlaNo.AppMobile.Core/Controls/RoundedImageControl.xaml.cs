/*
 * Shows one bitmap cropped to a circle, with an optional green selection mark drawn on a second
 * canvas. The bitmap comes either from an embedded assembly resource (ImageSource) or from a
 * download (ImageUrl). Both paths replace the shared bitmap field, disposing the previous one, and
 * then repaint CanvasView, whose paint handler clips to a circle and draws whatever bitmap is
 * current. IsSelected only changes SelectedCanvasView's opacity. Whichever load finishes last
 * decides the image shown.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RoundedImageControl : Grid
	{
		/// <summary>
		/// Read by OnCanvasViewPaintSurface on each paint; null draws nothing inside the circle.
		/// </summary>
		private SKBitmap bitmap;
		/// <summary>
		/// Static, so one client created on the first URL load serves every instance afterwards.
		/// </summary>
		private static HttpClient _httpClient;

		public RoundedImageControl()
		{
			InitializeComponent();
		}

		public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(string), typeof(RoundedImageControl), null, propertyChanged: ImageSourceChanged);

		public string ImageSource
		{
			get { return (string)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}

		/// <summary>
		/// Setting ImageSource to null reaches DrawImage with null, which disposes the bitmap and
		/// leaves the circle empty.
		/// </summary>
		private static void ImageSourceChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (oldValue != newValue)
			{
				RoundedImageControl uc = bindable as RoundedImageControl;
                string newString = newValue as string;
                if (uc != null)
                {
                    uc.DrawImage(newString);
                }
			}
		}

		// ------------------- Image URL -------------------

		public static readonly BindableProperty ImageUrlProperty = BindableProperty.Create(nameof(ImageUrl), typeof(string), typeof(RoundedImageControl), null, propertyChanged: ImageUrlChanged);

		public string ImageUrl
		{
			get { return (string)GetValue(ImageUrlProperty); }
			set { SetValue(ImageUrlProperty, value); }
		}

		/// <summary>
		/// Async void because BindableProperty change callbacks must return void; the download
		/// finishes after SetValue has already returned. An address that cannot be loaded (not
		/// absolute, unreachable, or the network fails) leaves the previous image.
		/// </summary>
		private static async void ImageUrlChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (oldValue != newValue)
			{
				RoundedImageControl uc = bindable as RoundedImageControl;
                string newString = newValue as string;
                if (uc != null)
				{
					try
					{
						await uc.DrawImageByUrl(newString);
					}
					catch (Exception e) when (e is HttpRequestException || e is IOException || e is InvalidOperationException || e is TaskCanceledException)
					{
					}
				}
			}
		}

        // ------------------- Is selected -------------------

        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(RoundedImageControl), false, propertyChanged: IsSelectedChanged);

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Opacity 1 or 0 shows or hides the mark without removing SelectedCanvasView from the
        /// layout.
        /// </summary>
        private static void IsSelectedChanged (BindableObject bindable, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                RoundedImageControl uc = bindable as RoundedImageControl;
                bool newIsSelected = (bool)newValue;
                if (uc != null)
                {
                    uc.SelectedCanvasView.Opacity = (newIsSelected) ? 1 : 0;
                }
            }
        }

        // ------------------- Methods -------------------

        public void DrawImage(string imageSource)
        {
            Assembly assembly = GetType().GetTypeInfo().Assembly;
            // A null or unknown name gives no stream, and so no image.
            using (Stream stream = imageSource == null ? null : assembly.GetManifestResourceStream(imageSource))
            {
                using (SKManagedStream skStream = stream == null ? null : new SKManagedStream(stream))
                {
                    // The replaced bitmap's pixels are freed at once.
                    bitmap?.Dispose();
                    // SKBitmap.Decode returns null for data it cannot decode, which also leaves
                    // nothing drawn.
                    bitmap = skStream == null ? null : SKBitmap.Decode(skStream);
                }
            }

            // Repaints, so the new image replaces the one already drawn.
            CanvasView?.InvalidateSurface();
        }

        /// <summary>
        /// A null or malformed address fails TryCreate and returns with nothing changed. Any
        /// failure in the awaited download propagates to ImageUrlChanged, which filters it.
        /// </summary>
        public async Task DrawImageByUrl(string imageUrl)
        {
			if (Uri.TryCreate(imageUrl, UriKind.RelativeOrAbsolute, out Uri uri))
			{
                // Setting HttpClient
                if (_httpClient == null)
                {
                    _httpClient = new HttpClient();
                    _httpClient.MaxResponseContentBufferSize = 256000;
                }

                // Get stream from URI
                using (Stream stream = await _httpClient.GetStreamAsync(uri))
				{
                    // Copying stream to a memory stream so that seek operation can be performed
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        // Copy to occupy the memory stream
                        stream.CopyTo(memStream);

                        // CopyTo leaves the position at the end, and without rewinding, Decode
                        // would read no bytes.
                        memStream.Seek(0, SeekOrigin.Begin);
                        using (SKManagedStream skStream = new SKManagedStream(memStream))
                        {
                            // The old bitmap is disposed before decoding. A download that
                            // completes but does not decode therefore leaves the control blank
                            // rather than keeping the previous image.
                            bitmap?.Dispose();
                            bitmap = SKBitmap.Decode(skStream);
                        }
                    }
				}

				// Invalidate if there's a stream
				if (CanvasView != null)
				{
    				// After the await this code may run off the main thread, so the repaint is
    				// posted to it.
    				Device.BeginInvokeOnMainThread(() => CanvasView.InvalidateSurface());
				}
			}
		}

        // Main icon paint surface
        void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKSurface surface = args.Surface;
            SKCanvas canvas = surface.Canvas;

            canvas.Clear();
            canvas.Translate(info.Width / 2, info.Height / 2);

            float minDimension = Math.Min(info.Width, info.Height);
            float radius = 0.5f * minDimension;
            // With a 300×200 surface the centre is (150,100), minDimension is 200 and radius is
            // 100. Offset always works out to zero, so the circle sits on the centre.
            float offset = (minDimension / 2) - radius;        

            using (SKPath path = new SKPath())
            {
                // Cropping icon if width > height
                path.AddCircle(-offset, -offset, radius);

                // The clip is fixed in device pixels when applied, so it survives ResetMatrix.
                // ResetMatrix then returns drawing to plain pixel coordinates for the bitmap
                // rectangle.
                canvas.ClipPath(path);
                canvas.ClipPath(path);
                canvas.ResetMatrix();

                if (bitmap != null)
                {
                    // The destination is a square with sides equal to Height, centred
                    // horizontally: 300×200 gives (50,0,250,200). The bitmap is stretched to that
                    // square and the circle crops it.
                    canvas.DrawBitmap(bitmap,
                        new SKRect((info.Width - info.Height) / 2,
                                    0,
                                    (info.Width + info.Height) / 2,
                                    info.Height));
                }
            }
        }

        // Checkmark paint surface
        void OnSelectedCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKSurface surface = args.Surface;
            SKCanvas canvas = surface.Canvas;

            canvas.Clear();
            canvas.Translate(info.Width / 2, info.Height / 2);

            float minDimension = Math.Min(info.Width, info.Height);
            // For a 100-pixel minimum, borderWidth is 4, iconScale is 0.8571 and iconOffsetX is
            // 48, and radius always works out to zero.
            float borderWidth = 0.04f * minDimension;
            float iconScale = (0.008571f * minDimension);
            float iconOffsetX = 0.5f * minDimension - borderWidth / 2;
            float radius = minDimension / 2 - iconOffsetX - borderWidth / 2;

            using SKPaint borderPaint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Green,
                StrokeWidth = borderWidth,
                StrokeJoin = SKStrokeJoin.Round
            };

            using SKPaint fillPaint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Green
            };

            // Draw circle
            using SKPath circlePath = new SKPath();
            // A circle at the centre with radius iconOffsetX. Half of the 4-pixel stroke lies
            // outside it, so the outer edge reaches exactly 50, half the smaller side.
            circlePath.AddCircle(-radius, -radius, iconOffsetX, SKPathDirection.Clockwise);

            canvas.DrawPath(circlePath, borderPaint);

            // Draw checkmark
            canvas.ResetMatrix();

            using SKPath starPath = SKPath.ParseSvgPathData("M8.5319849,0C11.560988,7.3866431E-08 14.464015,1.6680007 15.99997,4.5209999 18.139016,0.55099538 22.921994,-1.1230173 27.008008,0.7949839 31.297024,2.8069787 33.185032,8.0069957 31.22604,12.411997 29.27303,16.804 15.998994,30.380001 15.998994,30.380001 15.915985,30.327022 2.7269701,16.804 0.77395964,12.411997 -1.1850933,8.0069957 0.70291448,2.8069787 4.9929701,0.7949839 6.1419612,0.25497467 7.3469826,7.3866431E-08 8.5319849,0z");
            starPath.Transform(SKMatrix.MakeScale(iconScale, iconScale));

            // Translate the path to position it in view
            starPath.GetBounds(out SKRect bounds);
            // For a 100-pixel-wide view this shifts the scaled path right by 98 minus its width.
            // The vertical shift is zero, so the path stays at the top.
            canvas.Translate(info.Width / 2 + iconOffsetX - bounds.Width, 0);

            canvas.DrawPath(starPath, fillPaint);
        }
    }
}
