/*
 * Defines the specialOfferSideButtonHidden analytics event, adding nothing beyond its base class.
 */
using SynetroAnalytics;
using VelviNia.FeatureManager.DataClasses;

namespace VelviNia.SpecialOffers.AnalyticsEvents {
	[Event("specialOfferSideButtonHidden", true)]
	public class SpecialOfferSideButtonHiddenEvent : BasicSpecialOfferEvent {
		/// <summary>
		/// Manager and feature data go straight to the base constructor.
		/// </summary>
		public SpecialOfferSideButtonHiddenEvent(SpecialOffersManager specialOffersManager, FeatureData featureData)
			: base(specialOffersManager, featureData) {
		}
	}
}
