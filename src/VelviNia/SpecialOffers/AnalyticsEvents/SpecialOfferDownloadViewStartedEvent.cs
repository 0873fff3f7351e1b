/*
 * Defines the specialOfferDownloadViewStarted analytics event, which adds no state or logic to its
 * base class.
 */
using SynetroAnalytics;
using VelviNia.FeatureManager.DataClasses;

namespace VelviNia.SpecialOffers.AnalyticsEvents {
	[Event("specialOfferDownloadViewStarted", true)]
	public class SpecialOfferDownloadViewStartedEvent : BasicSpecialOfferEvent {
		/// <summary>
		/// Manager and feature data go straight to the base constructor.
		/// </summary>
		public SpecialOfferDownloadViewStartedEvent(SpecialOffersManager specialOffersManager, FeatureData featureData)
			: base(specialOffersManager, featureData) {
		}
	}
}
