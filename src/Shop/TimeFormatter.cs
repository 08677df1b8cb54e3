namespace Shop
{
	using UnityEngine;

	public class TimeFormatter : ValueFormatter
	{
		/// <summary>
		/// Format the specified value in seconds as hours, minutes and seconds.
		/// </summary>

		public string format (object e)
		{
			// The value must be a boxed float, since an int or double fails this cast. For
			// example, 3725.9 seconds gives "01:02:05".
			float f32Sec = (float)e;

			// Calculate time slices
			int hTime = Mathf.FloorToInt (f32Sec / 60 / 60);
			f32Sec -= hTime * 60 * 60;
			int mTime = Mathf.FloorToInt (f32Sec / 60);
			f32Sec -= mTime * 60;
			int sTime = Mathf.FloorToInt (f32Sec);

			return _formatNumber (hTime) + ":" + _formatNumber (mTime) + ":" + _formatNumber (sTime);
		}

		/// <summary>
		/// Convert each number into string
		/// </summary>
		string _formatNumber(int inNumber)
		{
			if (inNumber == 0)
				return "00";

			// Values of 10 or more print all their digits, so 100 hours shows as "100".
			if (inNumber < 10)
				return "0" + inNumber;
            else
                return inNumber.ToString ();
		}
	}
}
