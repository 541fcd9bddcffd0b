/*
 * Shows a scrollable grid of square thumbnails, one for each readable entry of ImageFilePaths; an
 * entry is either an image file or a preset material XML whose sample image is shown.
 * RefreshCanvas reads every path and builds the element list. rebuildDrawItems then places the
 * elements left to right and wraps to a new line when the width is full. adjustScrollMinSize sets
 * the scroll height from the number of lines. A resize reruns the layout, so existing elements
 * reflow without the files being read again.
 */
using DalvaNo.VelteTia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml.Linq;

namespace TorraRa
{
	public class ImageSelectCanvas : COGeneralCanvas
	{
		[CategoryAttribute( "ImageSelectCanvas" )]
		[DescriptionAttribute( "マテリアルファイルかどうか" )]
		public bool IsMaterialFile { get; set; } = false;

		[CategoryAttribute( "ImageSelectCanvas" )]
		[DescriptionAttribute( "左マージン幅" )]
		public int LeftMargin { get; set; } = 6;

		[CategoryAttribute( "ImageSelectCanvas" )]
		[DescriptionAttribute( "右マージン幅" )]
		public int RightMargin { get; set; } = 6;

		[CategoryAttribute( "ImageSelectCanvas" )]
		[DescriptionAttribute( "上マージン幅" )]
		public int TopMargin { get; set; } = 6;

		[CategoryAttribute( "ImageSelectCanvas" )]
		[DescriptionAttribute( "下マージン幅" )]
		public int BottomMargin { get; set; } = 6;

		[CategoryAttribute( "ImageSelectCanvas" )]
		[DescriptionAttribute( "要素幅" )]
		public int ElementWidth { get; set; } = 128;

		[CategoryAttribute( "ImageSelectCanvas" )]
		[DescriptionAttribute( "要素間の幅" )]
		public int ElementInterval { get; set; } = 8;

		[CategoryAttribute( "ImageSelectCanvas" )]
		[DescriptionAttribute( "サムネイルの囲い枠線の色" )]
		public Color ThumbnailFrameColor { get; set; } = SystemColors.Control;

		[CategoryAttribute( "ImageSelectCanvas" )]
		[DescriptionAttribute( "選択サムネイルの囲い枠線の色" )]
		public Color SelectedThumbnailFrameColor { get; set; } = Color.Red;

		/// <summary>
		/// RefreshCanvas reads this list; editing it changes nothing on the canvas until
		/// RefreshCanvas runs again.
		/// </summary>
		public List<string> ImageFilePaths { get; set; } = new List<string>();

		public ImageSelectCanvas()
		{
			var drTool = new CODrawToolSelect();
			drTool.UseRectSelect = false;
			this.drawTools.Add( drTool );
			this.currentDrawTool = drTool;

			// A new width can change how many cells fit in a line, so positions and scroll height
			// are recomputed; the thumbnails are kept.
			this.SizeChanged += ( o, e ) =>
			{
				this.rebuildDrawItems();
				this.adjustScrollMinSize();
			};
		}

		public void RefreshCanvas()
		{
			// Existing elements are discarded, and every path is read again from disk.
			this.drawElements.Clear();

			// A path that cannot be opened or parsed yields no element, so element indexes can
			// fall behind path indexes; Tag, not position, links an element to its source.
			this.ImageFilePaths.ForEach( ( imageFilePath ) =>
			{
				var thumbnailBmp = new Bitmap( this.ElementWidth, this.ElementWidth );
				Bitmap sampleImage = null;
				object tag = null;
				try
				{
					using ( var fin = new FileStream( imageFilePath, FileMode.Open, FileAccess.Read ) )
					{
						if ( this.IsMaterialFile )
						{
							// Any XML or deserialization error is swallowed here, which leaves
							// sampleImage null, so the entry is dropped below.
							try
							{
								XElement xmlRoot = XDocument.Load( fin ).Element( "presetmaterial" );
								Logo3DPresetMaterial mat = new Logo3DPresetMaterial();
								mat.XMLSerialize( xmlRoot, false );
								sampleImage = mat.SampleImage;
								tag = mat;
							}
							catch { }
						}
						else
						{
							// Copied while the stream is open, so the drawing below needs no stream.
							using ( var streamImage = Image.FromStream( fin ) )
								sampleImage = new Bitmap( streamImage );
							tag = imageFilePath;
						}
					}
				}
				catch { }

				// Returning leaves only this lambda, so the loop goes on with the next path.
				if ( sampleImage == null )
				{
					thumbnailBmp.Dispose();
					return;
				}

				// The longer side is scaled to ElementWidth and the shorter side is centred: a
				// 200x100 image at width 128 becomes 128x64, drawn at offsetY 32, while a square
				// image fills the cell.
				float adjImgWidth = this.ElementWidth, adjImgHeight = this.ElementWidth;
				float offsetX = 0, offsetY = 0;
				if ( sampleImage.Width > sampleImage.Height )
				{
					adjImgHeight = this.ElementWidth * (float)sampleImage.Height / sampleImage.Width;
					offsetY = ( this.ElementWidth - adjImgHeight ) / 2;
				}
				else
				{
					adjImgWidth = this.ElementWidth * (float)sampleImage.Width / sampleImage.Height;
					offsetX = ( this.ElementWidth - adjImgWidth ) / 2;
				}

				using ( var grfx = Graphics.FromImage( thumbnailBmp ) )
				{
					grfx.SmoothingMode = SmoothingMode.AntiAlias;
					grfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
					grfx.Clear( this.BackColor );

					grfx.DrawImage( sampleImage, offsetX, offsetY, adjImgWidth, adjImgHeight );
				}
				// A preset's sample image stays with the preset in Tag; a decoded file is no longer needed.
				if ( !this.IsMaterialFile ) sampleImage.Dispose();

				var drawElement = new CODrawElement();
				drawElement.IsTransformable = false;
				drawElement.Tag = tag;
				// Each closure captures its own thumbnailBmp, which lives as long as the element;
				// the grid offset is kept separately in the element Matrix set by
				// rebuildDrawItems.
				drawElement.PaintProcess = ( grfx ) =>
				{
					grfx.DrawImageUnscaled( thumbnailBmp, 0, 0 );
				};
				// The selected look is the normal thumbnail with a frame drawn along the cell
				// edges.
				drawElement.SelectPaintProcess = ( grfx ) =>
				{
					drawElement.PaintProcess( grfx );

					var selectPen = new Pen( this.SelectedThumbnailFrameColor );
					selectPen.Width = 2f;
					var selectRect = new Rectangle( 0, 0, this.ElementWidth - 1, this.ElementWidth - 1 );
					grfx.DrawRectangle( selectPen, selectRect );
					selectPen.Dispose();
				};
				drawElement.MovingPaintProcess = ( grfx ) =>
				{
				};
				// The hit region is the whole square cell, including any background bands around a
				// non-square image.
				drawElement.GetRegionProcess = () =>
				{
					return new Region( new Rectangle( 0, 0, this.ElementWidth, this.ElementWidth ) );
				};

				this.drawElements.Add( drawElement );
			} );

			this.rebuildDrawItems();
		}

		/// <summary>
		/// Height is the number of lines times (thumbnail + one text line + interval), minus the
		/// trailing interval, plus both margins; 5 elements at 2 per line with font height 15 gives
		/// 12 + 3*(128+15+8) - 8 = 457. A width of 0 sets no minimum width.
		/// </summary>
		protected void adjustScrollMinSize()
		{
			var thumbnailSize = new Size( this.ElementWidth, this.ElementWidth );

			var fontSize = Size.Empty;
			using ( var grfx = this.CreateGraphics() )
			{
				fontSize = Size.Round( grfx.MeasureString( "I", this.Font ) );
			}
			int ScrollMinHeight = this.TopMargin + this.BottomMargin +
				( this.getColumnCount() * ( thumbnailSize.Height + ( fontSize.Height + this.ElementInterval ) ) ) - this.ElementInterval;
			this.AutoScrollMinSize = new Size( 0, ScrollMinHeight );
		}

		/// <summary>
		/// Counts how many cells fit side by side: client width 300 with margins 6+6 gives 288/136
		/// = 2.1, floored to 2; a result of 0 or less is raised to 1, so callers never divide by
		/// zero.
		/// </summary>
		protected int getRowCount()
		{
			var rc = (int)Math.Floor( (double)( this.ClientSize.Width - this.LeftMargin - this.RightMargin ) / ( this.ElementWidth + this.ElementInterval ) );
			if ( rc <= 0 ) rc = 1;
			return rc;
		}

		/// <summary>
		/// The number of lines the grid needs, with a partial last line rounded up; it is 0 when
		/// there are no elements.
		/// </summary>
		protected int getColumnCount()
		{
			return (int)Math.Ceiling( (double)this.drawElements.Count / this.getRowCount() );
		}

		protected void rebuildDrawItems()
		{
			int rowcount = this.getRowCount();
			float yPos = this.TopMargin;
			var thumbnailSize = new Size( this.ElementWidth, this.ElementWidth );

			var fontSize = Size.Empty;
			using ( var grfx = this.CreateGraphics() )
			{
				fontSize = Size.Round( grfx.MeasureString( "I", this.Font ) );
			}

			for ( int i = 0; i < this.drawElements.Count; i++ )
			{
				//位置変更
				var elementMatrix = new Matrix();
				// xCount is the slot within the current line; after the last slot, yPos moves down
				// by the same line height that adjustScrollMinSize assumes.
				int xCount = i % rowcount;
				elementMatrix.Translate( this.LeftMargin + xCount * ( this.ElementWidth + this.ElementInterval ), yPos );
				this.drawElements[i].Matrix = elementMatrix;

				//行末端なら要素高さ分下にさげる
				if ( xCount == rowcount - 1 )
				{
					int elementHeight = thumbnailSize.Height + this.ElementInterval + fontSize.Height;
					yPos += elementHeight;
				}
			}

			this.adjustScrollMinSize();
			this.Invalidate();
		}
	}
}
