/*
 * Adds the active level session's id and the level's context-with-features to a rewarded video
 * event. When no level session exists, the event is left untouched.
 */
using RealTime;
using VelviNia.Analytics.Interfaces;

namespace VelviNia.Fyber.Analytics
{
	public class RewardedVideoBasicEventDecorator : IEventDecorator<RewardedVideoBasicEvent>
	{
		private readonly global::Analytics analytics;

		public RewardedVideoBasicEventDecorator(global::Analytics analytics)
		{
			this.analytics = analytics;
		}

		public void Decorate(RewardedVideoBasicEvent rewardedVideoBasicEvent)
		{
			if(analytics.LevelSession == null) return;

			var sessionId = analytics.LevelSession.SessionId.id;
			var contextWithFeatures = analytics.LevelSession.Level.GetContextWithFeatures();

			rewardedVideoBasicEvent.SetParameters(sessionId, contextWithFeatures);
		}
	}
}
