/*
 * Keeps a room's player list and standings, and gives the class the alias Party. Init and
 * InitWithoutIcon rebuild the list from the members, carry over the icons of players already
 * known, pick the own player by PvpManager's UID and rank everyone by height. The Update overloads
 * then change a height and rerank, apply final results as given, or set a name from a user-info
 * reply.
 */
global using Party = GameData.PartyGroup;

using System.Collections.Generic;
using App.Definitions;

namespace GameData
{
	/// <summary>
	/// The players of a PvP room: all of them in the server's order, the own one and the others.
	/// </summary>
	public class PartyGroup
	{
		public List<PvpPlayer> PvpPlayers = new List<PvpPlayer>();
		public PvpPlayer Own;
		public List<PvpPlayer> Other = new List<PvpPlayer>();
		public bool Offline;
		public bool NotComplete;

		public void Init(List<PartyMember> members)
		{
			// Init also resets the flags and empties the list first, so no icon is carried over
			// and every player gets the default icon.
			Offline = false;
			NotComplete = false;
			PvpPlayers.Clear();
			_Set(members);
			foreach (PvpPlayer player in PvpPlayers)
			{
				player.Icon = Singleton<PvpManager>.Instance.DufaultIcon;
			}
		}

		public void InitWithoutIcon(List<PartyMember> members)
		{
			// Keeps the flags as they are and carries over the icons of players with the same id.
			_Set(members);
		}

		public int GetHeight(int uid)
		{
			// An unknown uid gives 0 for height and rank, and null for reward.
			PvpPlayer player = _Find(uid);
			return player == null ? 0 : player.Height;
		}

		public int GetRank(int uid)
		{
			PvpPlayer player = _Find(uid);
			return player == null ? 0 : player.Rank;
		}

		public PvpReward GetReward(int uid)
		{
			PvpPlayer player = _Find(uid);
			return player == null ? null : player.Reward;
		}

		public void Update(int uid, int height)
		{
			PvpPlayer player = _Find(uid);
			if (player != null)
			{
				player.Height = height;
			}
			// All ranks are recomputed, even when the uid is unknown.
			_Rank();
		}

		public void Update(PartyMemberUpdate change)
		{
			Update(change.UID, change.CurrentLen);
		}

		public void Update(List<PartyMemberState> results)
		{
			// Final results are taken as given, without reranking; states for uids not in the
			// group are ignored.
			foreach (PartyMemberState state in results)
			{
				PvpPlayer player = _Find(state.UID);
				if (player != null)
				{
					player.Height = state.CurrentLen;
					player.Rank = state.Rank;
					player.Reward = state.Reward;
				}
			}
		}

		public void Update(RalmeTorResponse userInfo)
		{
			// Only an error-free reply that carries a user changes anything.
			if (userInfo.ErrCode != RalmeTorResponse.NO_ERR || userInfo.User == null)
			{
				return;
			}
			PvpPlayer player = _Find(userInfo.User.ID);
			if (player != null)
			{
				player.Name = userInfo.User.Name;
			}
		}

		private void _Set(List<PartyMember> members)
		{
			List<PvpPlayer> players = new List<PvpPlayer>();
			foreach (PartyMember member in members)
			{
				PvpPlayer known = _Find(member.UID);
				// Each member gets a new player object, so height, rank and reward start at their
				// defaults; only the icon is copied.
				players.Add(new PvpPlayer { Id = member.UID, Name = member.Name, Icon = known == null ? null : known.Icon });
			}
			PvpPlayers = players;
			// Own is null if no member has PvpManager's UID, and Other then holds everyone.
			Own = PvpPlayers.Find(p => p.Id == Singleton<PvpManager>.Instance.UID);
			Other = PvpPlayers.FindAll(p => p != Own);
			_Rank();
		}

		private void _Rank()
		{
			foreach (PvpPlayer p in PvpPlayers)
			{
				// Rank is 1 plus the number of players strictly higher, so ties share a rank:
				// heights 5, 8, 5 give ranks 2, 1, 2.
				p.Rank = 1 + PvpPlayers.FindAll(o => o.Height > p.Height).Count;
			}
		}

		private PvpPlayer _Find(int uid)
		{
			return PvpPlayers.Find(p => p.Id == uid);
		}
	}
}
