/*
 * Defines the specialOfferBuyItemsGiven analytics event, built from a manager, feature data and
 * two session ids.
 */
using SynetroAnalytics;
using VelviNia.FeatureManager.DataClasses;

namespace VelviNia.SpecialOffers.AnalyticsEvents {
	[Event("specialOfferBuyItemsGiven", true)]
	public class SpecialOfferBuyItemsGivenEvent : BasicPurchaseSessionIdEvent {
		/// <summary>
		/// Both session id strings pass to the base constructor unchanged and in this order.
		/// </summary>
		public SpecialOfferBuyItemsGivenEvent(SpecialOffersManager specialOffersManager, FeatureData featureData, string specialOfferPurchaseSessionId, string purchaseSessionId)
			: base(specialOffersManager, featureData, specialOfferPurchaseSessionId, purchaseSessionId) {
		}
	}
}
