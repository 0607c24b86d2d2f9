using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Bravorio.Legacy.Common.Target.BorderTexts
{
	/// <summary>
	/// Внешность текста
	/// </summary>
	public class Appereance
	{
		public Appereance()
		{
			mForeColor = Color.Black;
			mBackgroundColor = Color.White;
			mAlpha = 120;
		}


		/// <summary>
		/// Происходит при изменении значения какого-либо свойства
		/// </summary>
		public event EventHandler Changed;

		private void OnChanged()
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}


		/// <summary>
		/// Цвет текста
		/// </summary>
		public Color mForeColor;
		/// <summary>
		/// Цвет текста
		/// </summary>
		public Color ForeColor
		{
			get{ return mForeColor;}
			set
			{
				if (mForeColor != value)  
				{
					mForeColor = value;
					OnChanged();	
				}		
			}
		}

		/// <summary>
		/// Цвет фона текста
		/// </summary>
		public Color mBackgroundColor;
		/// <summary>
		/// Цвет фона текста
		/// </summary>
		public Color BackgroundColor
		{
			get{ return mBackgroundColor;}
			set
			{
				if (mBackgroundColor != value)
				{
					mBackgroundColor = value;
					OnChanged();	
				}
			}
		}

		/// <summary>
		/// Прозрачность фона текста (0 - 255)
		/// </summary>
		public byte mAlpha;
		/// <summary>
		/// Прозрачность фона текста (0 - 255)
		/// </summary>
		public byte Alpha
		{
			get{ return mAlpha;}
			set
			{
				if (mAlpha != value)
				{
					mAlpha = value;
					OnChanged();	
				}
			}	
		}

		private static Appereance sAppereanceDefault;
		/// <summary>
		/// Внешность "по умолчанию"
		/// </summary>
		public static Appereance AppereanceDefault
		{
			get{
				if(sAppereanceDefault == null)
				{
					sAppereanceDefault = new Appereance();
				}
				return sAppereanceDefault;
			}
		}

	}



	/// <summary>
	/// Текст границы
	/// </summary>
	public class BorderText : IDisposable
	{
		public BorderText()
		{
			mPreferedSize = 40;
			ImageScale = 1;
			mStringFormat = StringFormat.GenericDefault;
			Visible = true;
		}


		/// <summary>
		/// Происходит при изменении значения какого-либо свойства
		/// </summary>
		public event EventHandler Changed;

		private void OnChanged()
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}


		/// <summary>
		/// Шрифт текста
		/// </summary>
		public Font mFont;
		private Font mOwnedFont;
		/// <summary>
		/// Шрифт текста
		/// </summary>
		public Font Font
		{
			get
			{
				if (mFont == null)
				{
					mFont = new Font("Arial", 10);
					mOwnedFont = mFont;
				}
				return mFont;
			}
			set
			{
				if (mFont != value)
				{
					mFont = value;
					OnChanged();
				}
			}
		}

		/// <summary>
		/// Текст
		/// </summary>
		public string mText;
		/// <summary>
		/// Текст
		/// </summary>
		public string Text
		{
			get{ return mText;}
			set
			{
				if (mText != value)
				{
					mText = value;
					OnChanged();	
				}
			}	
		}


		private Image mImage;
		/// <summary>
		/// Картинка
		/// </summary>
		public Image Image
		{
			get{ return mImage;}
			set{
				if(mImage != value)
				{
					mImage = value;
					OnChanged();
				}
			}
		}

		private bool mImageAlternativePosition;
		/// <summary>
		/// Рисовать картинку в альтернативном месте
		/// </summary>
		public bool ImageAlternativePosition
		{
			get{ return mImageAlternativePosition;}
			set
			{
				if(mImageAlternativePosition != value)
				{
					mImageAlternativePosition = value;
					OnChanged();
				}
			}
		}

		/// <summary>
		/// Во сколько раз увеличить/уменьшить картинку
		/// </summary>
		public double ImageScale { get; set; }

		private StringFormat mStringFormat;
		/// <summary>
		/// Формат текста
		/// </summary>
		public StringFormat StringFormat
		{
			get { return mStringFormat; }
			set
			{
				if(mStringFormat != value)
				{
					mStringFormat = value;
					OnChanged();
				}
			}
		}


		/// <summary>
		/// Предпочтительный размер
		/// </summary>
		public int mPreferedSize;
		/// <summary>
		/// Предпочтительный размер
		/// </summary>
		public int PreferedSize
		{
			get{ return mPreferedSize;}
			set
			{
				if (mPreferedSize != value)
				{
					mPreferedSize = value;
					OnChanged();
				}
			}
		}


		/// <summary>
		/// Внешность
		/// </summary>
		public Appereance mAppereance;
		/// <summary>
		/// Внешность
		/// </summary>
		public Appereance Appereance
		{
			get{ return mAppereance;}
			set
			{
				if (mAppereance != value)
				{
					if (mAppereance != null) mAppereance.Changed -= mAppereance_Changed;

					mAppereance = value;
					if (mAppereance != null) mAppereance.Changed += mAppereance_Changed;
					
					OnChanged();	
				}		
			}
		}

		/// <summary>
		/// Видна ли граница
		/// </summary>
		public bool Visible { get; set; }


		private void mAppereance_Changed(object sender, EventArgs e)
		{
			OnChanged();
		}

		public void Dispose()
		{
			Appereance = null;
			if (mOwnedFont != null)
			{
				if (mFont == mOwnedFont) mFont = null;
				mOwnedFont.Dispose();
				mOwnedFont = null;
			}
		}

	}
}
