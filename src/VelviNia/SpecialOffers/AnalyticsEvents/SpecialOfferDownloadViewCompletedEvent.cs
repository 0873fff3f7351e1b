/*
 * Defines the specialOfferDownloadViewCompleted analytics event, which adds no state or logic to
 * its base class.
 */
using SynetroAnalytics;
using VelviNia.FeatureManager.DataClasses;

namespace VelviNia.SpecialOffers.AnalyticsEvents {
	[Event("specialOfferDownloadViewCompleted", true)]
	public class SpecialOfferDownloadViewCompletedEvent : BasicSpecialOfferEvent {
		/// <summary>
		/// Manager and feature data go straight to the base constructor.
		/// </summary>
		public SpecialOfferDownloadViewCompletedEvent(SpecialOffersManager specialOffersManager, FeatureData featureData)
			: base(specialOffersManager, featureData) {
		}
	}
}
