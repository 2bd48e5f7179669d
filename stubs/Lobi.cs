// Stand-in for the Lobi ranking SDK: the account, the ranking screen and the ranking API,
// with every ranking kept in memory. Replies go back through GameObject.SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Kayac.Lobi.SDK{
	public static class LobiCoreBridge{
		/// <summary>Stand-in only: the signed-in account name used for sent scores.</summary>
		public static string UserName = "Player";

		/// <summary>
		/// This always gives true here, while the Lobi SDK answers false until its account is
		/// ready.
		/// </summary>
		public static bool IsReady(){
			return true;
		}
	}

	public static class LobiRankingBridge{
		public static void PresentRanking(){
			Console.WriteLine("Lobi: PresentRanking");
		}
	}

	public static class LobiRankingAPIBridge{
		public enum RankingRange{ Today, Week, All }
		public enum RankingCursorOrigin{ Top, Self }

		// ranking id -> user name -> score
		static readonly Dictionary<string, Dictionary<string, long>> rankings = new Dictionary<string, Dictionary<string, long>>();

		/// <summary>Stand-in only: empties all rankings.</summary>
		public static void Clear(){
			rankings.Clear();
		}

		public static void SendRanking(string gameObjectName, string callbackMethodName, string rankingId, long score){
			Console.WriteLine("Lobi: SendRanking " + rankingId + " " + score);
			if(!rankings.TryGetValue(rankingId, out Dictionary<string, long> entries)){
				entries = new Dictionary<string, long>();
				rankings[rankingId] = entries;
			}
			entries[LobiCoreBridge.UserName] = score;
		}

		/// <summary>
		/// The range is ignored here, so Today, Week and All give the same list, while the service
		/// keeps a ranking for each period.
		/// </summary>
		public static void GetRanking(string gameObjectName, string callbackMethodName, string rankingId, RankingRange range, RankingCursorOrigin origin, int cursor, int limit){
			Console.WriteLine("Lobi: GetRanking " + rankingId + " " + origin + " " + cursor + " " + limit);
			List<KeyValuePair<string, long>> ordered = new List<KeyValuePair<string, long>>();
			if(rankings.TryGetValue(rankingId, out Dictionary<string, long> entries)){
				ordered = entries.OrderByDescending(e => e.Value).ToList();
			}
			int count = Math.Max(0, limit);
			int start = Math.Max(0, cursor - 1);
			int self = ordered.FindIndex(e => e.Key == LobiCoreBridge.UserName);
			if(origin == RankingCursorOrigin.Self && self >= 0){
				start = Math.Max(0, self - (count - 1) / 2);
				start = Math.Max(0, Math.Min(start, ordered.Count - count));
			}
			StringBuilder reply = new StringBuilder("{\"orders\":[");
			for(int i = start; i < start + count && i < ordered.Count; i++){
				if(i > start)reply.Append(',');
				reply.Append("{\"name\":\"").Append(Escape(ordered[i].Key)).Append("\",\"score\":\"").Append(ordered[i].Value).Append("\"}");
			}
			reply.Append("]}");
			GameObject.Find(gameObjectName)?.SendMessage(callbackMethodName, reply.ToString());
		}

		static string Escape(string s){
			return (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"");
		}
	}
}
