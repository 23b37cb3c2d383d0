/*
 * Holds the page size and the lower-left and upper-right corners of the printable area as Point2d
 * values. Equals, IsEqualTo and == compare all three points within a tolerance, Tolerance.Global
 * unless one is given, and ToString prints them as (page size,lower-left,upper-right).
 */
using System;
using Teigha.Geometry;

namespace Seltevel.PlottingServices {
	public class MediaBounds {
		private Point2d m_pgSz;
		private Point2d m_printableAreaLL;
		private Point2d m_printableAreaUR;

		public Point2d UpperRightPrintableArea {
			get {
				return this.m_printableAreaUR;
			}
			set {
				this.m_printableAreaUR = value;
			}
		}

		public Point2d LowerLeftPrintableArea {
			get {
				return this.m_printableAreaLL;
			}
			set {
				this.m_printableAreaLL = value;
			}
		}

		public Point2d PageSize {
			get {
				return this.m_pgSz;
			}
			set {
				this.m_pgSz = value;
			}
		}

		public MediaBounds(Point2d pageSize, Point2d lowerLeftPrintableArea, Point2d upperRightPrintableArea) {
			this.m_pgSz = pageSize;
			this.m_printableAreaLL = lowerLeftPrintableArea;
			this.m_printableAreaUR = upperRightPrintableArea;
		}

		public string ToString(IFormatProvider fProvider) {
			return string.Format(fProvider, "({0},{1},{2})", this.m_pgSz, this.m_printableAreaLL, this.m_printableAreaUR);
		}

		/// <summary>
		/// A null provider makes string.Format fall back to the current culture.
		/// </summary>
		public sealed override string ToString() {
			return this.ToString(null);
		}

		/// <summary>
		/// The same reference, two nulls included, is equal; exactly one null is not; anything else
		/// gets the tolerant comparison.
		/// </summary>
		public static bool operator ==(MediaBounds a, MediaBounds b) {
			if (object.ReferenceEquals(a, b))
				return true;
			if (object.ReferenceEquals(a, null) || object.ReferenceEquals(b, null))
				return false;
			return a.IsEqualTo(b, Tolerance.Global);
		}

		public static bool operator !=(MediaBounds a, MediaBounds b) {
			return !(a == b);
		}

		public sealed override bool Equals(object obj) {
			// Null or an argument of another type is not equal.
			return obj is MediaBounds && this.IsEqualTo((MediaBounds)obj, Tolerance.Global);
		}

		public bool IsEqualTo(MediaBounds a) {
			return this.IsEqualTo(a, Tolerance.Global);
		}

		/// <summary>
		/// All three points must match within tol; a must not be null, because its fields are read
		/// directly.
		/// </summary>
		public bool IsEqualTo(MediaBounds a, Tolerance tol) {
			return this.m_pgSz.IsEqualTo(a.m_pgSz, tol) && this.m_printableAreaLL.IsEqualTo(a.m_printableAreaLL, tol) && this.m_printableAreaUR.IsEqualTo(a.m_printableAreaUR, tol);
		}
	}
}
