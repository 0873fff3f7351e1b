/*
 * Defines the specialOfferSideButtonShown analytics event, adding nothing beyond its base class.
 */
using SynetroAnalytics;
using VelviNia.FeatureManager.DataClasses;

namespace VelviNia.SpecialOffers.AnalyticsEvents {
	[Event("specialOfferSideButtonShown", true)]
	public class SpecialOfferSideButtonShownEvent : BasicSpecialOfferEvent {
		/// <summary>
		/// Manager and feature data go straight to the base constructor.
		/// </summary>
		public SpecialOfferSideButtonShownEvent(SpecialOffersManager specialOffersManager, FeatureData featureData)
			: base(specialOffersManager, featureData) {
		}
	}
}
