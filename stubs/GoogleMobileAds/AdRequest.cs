// Stand-in for AdRequest of the Google Mobile Ads Unity plugin: it only carries the targeting the
// game sets; the blank banner of the stand-in BannerView ignores it.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		/// <summary>
		/// These values are kept in private fields with no getters, so a built request can't be
		/// read back. The plugin's AdRequest exposes them as properties.
		/// </summary>
		private List<string> testDevices;
		private List<string> keywords;
		private Gender gender;
		private DateTime birthday;
		private bool childDirected;
		private Dictionary<string, string> extras;

		private AdRequest(Builder builder)
		{
			testDevices = new List<string>(builder.testDevices);
			keywords = new List<string>(builder.keywords);
			gender = builder.gender;
			birthday = builder.birthday;
			childDirected = builder.childDirected;
			extras = new Dictionary<string, string>(builder.extras);
		}

		public class Builder
		{
			internal List<string> testDevices = new List<string>();
			internal List<string> keywords = new List<string>();
			internal Gender gender;
			internal DateTime birthday;
			internal bool childDirected = false;
			internal Dictionary<string, string> extras = new Dictionary<string, string>();

			public Builder AddTestDevice(string deviceId)
			{
				testDevices.Add(deviceId);
				return this;
			}

			public Builder AddKeyword(string keyword)
			{
				keywords.Add(keyword);
				return this;
			}

			public Builder SetGender(Gender gender)
			{
				this.gender = gender;
				return this;
			}

			public Builder SetBirthday(DateTime birthday)
			{
				this.birthday = birthday;
				return this;
			}

			public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
			{
				childDirected = tagForChildDirectedTreatment;
				return this;
			}

			public Builder AddExtra(string key, string value)
			{
				extras[key] = value;
				return this;
			}

			public AdRequest Build()
			{
				return new AdRequest(this);
			}
		}
	}
}
