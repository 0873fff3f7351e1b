/*
 * Defines the specialOfferSideButtonClicked analytics event, which adds no state or logic to its
 * base class.
 */
using SynetroAnalytics;
using VelviNia.FeatureManager.DataClasses;

namespace VelviNia.SpecialOffers.AnalyticsEvents {
	[Event("specialOfferSideButtonClicked", true)]
	public class SpecialOfferSideButtonClickedEvent : BasicSpecialOfferEvent {
		/// <summary>
		/// Manager and feature data go straight to the base constructor.
		/// </summary>
		public SpecialOfferSideButtonClickedEvent(SpecialOffersManager specialOffersManager, FeatureData featureData)
			: base(specialOffersManager, featureData) {
		}
	}
}
