// Stand-in for the game server's data: accounts, sessions and each account's user profile (assassins, items,
// missions, counters, friends, mail, achievements), kept in memory. Each operation is answered from the request and this state.
// In-app purchase receipts are never valid: VerifyReceipt answers unpaid.
using System;
using System.Collections.Generic;
using System.Linq;
using AcierProtocol;

namespace GameServer
{
    public sealed class GameState
    {
        public const uint ProtocolVersion = (uint)AcierProtocolVersion.ACIER_PROTOCOL_VERSION_CURRENT;

        private sealed class Account
        {
            public string Password;
            public UserProfile Profile;
            public readonly List<MailHeader> Mails = new List<MailHeader>();
            public readonly Dictionary<string, MailBody> Bodies = new Dictionary<string, MailBody>();
        }

        private readonly string m_serverUrl;
        private readonly string m_cdnUrl;
        private readonly Dictionary<string, Account> m_accounts = new Dictionary<string, Account>();
        private readonly Dictionary<string, Account> m_sessions = new Dictionary<string, Account>();
        private readonly Random m_random = new Random();
        private readonly Dictionary<string, MissionToken> m_missionTokens = new Dictionary<string, MissionToken>();

        /// <summary>The longest profile name the statics' name pattern takes.</summary>
        private const int MaxProfileNameLength = 16;

        public GameState(string _serverUrl, string _cdnUrl)
        {
            m_serverUrl = _serverUrl;
            m_cdnUrl = _cdnUrl;
            // The statics are fixed numbers here and do not change while the process runs; the
            // RELOAD_STATICS cheat leaves them as they are.
            Globals = new Globals { initialInventorySize = 20, initialSkillpoints = 1, initialSoftCurrency = 500, maxAssassinLevel = 30,
                maxSkillLevel = 5, initialAssassinSlots = 2, maxAssassinSlots = 6, maxInventorySize = 60, numInventorySlotsPerPurchase = 5,
                numAssassinSlotsPerPurchase = 1, maxFriends = 50, mailBodyCharLimit = 500, mailSubjectCharLimit = 50,
                userProfileNameRegex = "^[A-Za-z0-9_]{3," + MaxProfileNameLength + "}$" };
            AvatarClasses = NewAvatarClasses();
            NameAvatarClasses(AvatarClasses);
        }

        public Globals Globals { get; private set; }

        /// <summary>The classes' skill trees the statics give: per tier its skills, each level's training time, costs and quick-finish costs.</summary>
        public AvatarClassDefinitions AvatarClasses { get; private set; }

        /// <summary>The profile of an account, or null.</summary>
        public UserProfile ProfileOf(string _username)
        {
            Account account;
            return m_accounts.TryGetValue(_username, out account) ? account.Profile : null;
        }

        /// <summary>The answer to a request; null for an operation the server does not serve.</summary>
        public Response Answer(Request _request)
        {
            Response response = new Response();
            if (null != _request.discoveryServiceRequest)
            {
                response.discoveryServiceResponse = new DiscoveryServiceResponse { serverUrl = m_serverUrl, cdnUrl = m_cdnUrl };
                return response;
            }
            if (null != _request.checkVersionRequest)
            {
                response.checkVersionResponse = new CheckVersionResponse { serverVersion = ProtocolVersion,
                    needClientUpdate = _request.checkVersionRequest.protocolVersion < ProtocolVersion };
                return response;
            }
            if (null != _request.registerUserRequest)
            {
                return Register(response);
            }
            if (null != _request.authAccountRequest)
            {
                return Authenticate(_request.authAccountRequest, response);
            }
            Account account;
            // Sessions are never removed here: every token from an earlier login stays valid while
            // the process runs, and one account can hold many.
            if (null == _request.sessionToken || !m_sessions.TryGetValue(_request.sessionToken, out account))
            {
                return Fail(response, ErrorCategory.SERVER_SESSION, ErrorCode.SESSION_INVALID);
            }
            UserProfile profile = account.Profile;
            profile.lastActivity = Now();
            response.userProfileHash = profile.userIdHash;
            // A training ends only when a later request of its account arrives; between requests
            // the stored remaining time stays as it was last computed.
            FinishTrainings(profile, false);
            if (null != _request.getUserProfileRequest)
            {
                response.getUserProfileResponse = new GetUserProfileResponse();
                response.userProfile = profile;
            }
            else if (null != _request.getStaticsRequest)
            {
                response.getStaticsResponse = new GetStaticsResponse { globals = Globals, levelSliceWidth = 5, avatarClassDefinitions = AvatarClasses };
                response.getStaticsResponse.shopTable = Shop.InGameTable();
                response.getStaticsResponse.hcShopTable = Shop.HardCurrencyTable();
            }
            else if (null != _request.getServerTimeRequest)
            {
                response.getServerTimeResponse = new GetServerTimeResponse { time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
            }
            else if (null != _request.modifyProfileNameRequest)
            {
                string name = _request.modifyProfileNameRequest.username;
                if (!System.Text.RegularExpressions.Regex.IsMatch(name ?? "", Globals.userProfileNameRegex))
                {
                    return Fail(response, ErrorCategory.SERVER_USERPROFILE,
                        (name ?? "").Length > MaxProfileNameLength ? ErrorCode.INVALID_PROFILENAME_TOO_LONG : ErrorCode.INVALID_PROFILENAME);
                }
                profile.userName = name;
                response.modifyProfileNameResponse = new ModifyProfileNameResponse { username = name };
                response.userProfile = profile;
            }
            else if (null != _request.createAssassinRequest)
            {
                CreateAssassinRequest create = _request.createAssassinRequest;
                // With 2 slots at start, an account with one bought slot may make a third
                // assassin, and its fourth is refused.
                if (profile.assassins.assassins.Count >= Globals.initialAssassinSlots + Counter(profile, ECounterType.BoughtAssassinSlots).num)
                {
                    return Fail(response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.MAX_ASSASSIN_SLOTS_REACHED);
                }
                if (string.IsNullOrEmpty(create.firstName))
                {
                    return Fail(response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.INVALID_AVATAR_NAME);
                }
                Assassin assassin = new Assassin { id = Guid.NewGuid().ToString("N"), name = (create.firstName + " " + create.lastName).Trim(),
                    classTypeId = create.classType, headGuid = create.headGuid, level = 1, skillPoints = Globals.initialSkillpoints };
                profile.assassins.assassins.Add(assassin);
                profile.lastUserAssassionId = assassin.id;
                Counter(profile, ECounterType.CreatedAssassins).num++;
                response.createAssassinResponse = new CreateAssassinResponse();
                response.userProfile = profile;
            }
            else if (null != _request.deleteAssassinRequest)
            {
                if (0 == profile.assassins.assassins.RemoveAll(a => a.id == _request.deleteAssassinRequest.assassinId))
                {
                    return Fail(response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.ASSASSIN_NOT_FOUND);
                }
                response.deleteAssassinResponse = new DeleteAssassinResponse();
                response.userProfile = profile;
            }
            else if (null != _request.equipItemRequest || null != _request.unequipItemRequest)
            {
                bool equip = null != _request.equipItemRequest;
                string assassinId = equip ? _request.equipItemRequest.assassinId : _request.unequipItemRequest.assassinId;
                string itemId = equip ? _request.equipItemRequest.itemId : _request.unequipItemRequest.itemId;
                Assassin assassin = profile.assassins.assassins.FirstOrDefault(a => a.id == assassinId);
                if (null == assassin)
                {
                    return Fail(response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.ASSASSIN_NOT_FOUND);
                }
                if (!profile.Inventory.items.Any(i => i.id == itemId))
                {
                    return Fail(response, ErrorCategory.SERVER_INVENTORY, ErrorCode.ITEM_NOT_FOUND);
                }
                if (equip && profile.assassins.assassins.Any(a => a.equippedItems.Any(e => e.item.id == itemId)))
                {
                    return Fail(response, ErrorCategory.SERVER_INVENTORY, ErrorCode.ITEM_ALREADY_EQUIPPED);
                }
                if (equip)
                {
                    assassin.equippedItems.Add(new EquippedItem { item = profile.Inventory.items.First(i => i.id == itemId) });
                    response.equipItemResponse = new EquipItemResponse();
                }
                else
                {
                    assassin.equippedItems.RemoveAll(e => e.item.id == itemId);
                    response.unequipItemResponse = new UnequipItemResponse();
                }
                response.userProfile = profile;
            }
            else if (null != _request.sellItemRequest)
            {
                Item item = profile.Inventory.items.FirstOrDefault(i => i.id == _request.sellItemRequest.itemId);
                if (null == item)
                {
                    return Fail(response, ErrorCategory.SERVER_INVENTORY, ErrorCode.ITEM_NOT_FOUND);
                }
                profile.Inventory.items.Remove(item);
                profile.assassins.assassins.ForEach(a => a.equippedItems.RemoveAll(e => e.item.id == item.id));
                profile.softCurrency += Math.Max(1, item.baseValue);
                response.sellItemResponse = new SellItemResponse();
                response.userProfile = profile;
            }
            else if (null != _request.incrementCounterRequest)
            {
                Counter counter = Counter(profile, _request.incrementCounterRequest.type);
                counter.num += (long)_request.incrementCounterRequest.num;
                response.incrementCounterResponse = new IncrementCounterResponse { newCounterState = counter };
            }
            else if (null != _request.purchaseInventorySlotRequest || null != _request.purchaseAssassinSlotRequest)
            {
                bool inventory = null != _request.purchaseInventorySlotRequest;
                Counter bought = Counter(profile, inventory ? ECounterType.BoughtInventorySlots : ECounterType.BoughtAssassinSlots);
                uint already = inventory ? _request.purchaseInventorySlotRequest.numAlreadyPurchasedSlots : _request.purchaseAssassinSlotRequest.numAlreadyPurchasedSlots;
                // The price grows with each purchase: 50 hard currency for the first and 100 for
                // the second. The client's count must equal the counter, so a request repeated
                // with a stale count fails with SLOTS_AMOUNT_MISMATCH.
                int cost = 50 * (1 + (int)bought.num);
                if (already != bought.num)
                {
                    return Fail(response, ErrorCategory.SERVER_INGAME_SHOP, ErrorCode.SLOTS_AMOUNT_MISMATCH);
                }
                if (profile.hardCurrency < cost)
                {
                    return Fail(response, ErrorCategory.SERVER_INGAME_SHOP, ErrorCode.INSUFFICIENT_FUNDS);
                }
                profile.hardCurrency -= cost;
                bought.num++;
                if (inventory)
                {
                    profile.Inventory.maxSize += Globals.numInventorySlotsPerPurchase;
                    response.purchaseInventorySlotResponse = new PurchaseInventorySlotResponse();
                }
                else
                {
                    response.purchaseAssassinSlotResponse = new PurchaseAssassinSlotResponse();
                }
                response.userProfile = profile;
            }
            else if (null != _request.purchaseInGameItemRequest)
            {
                bool paid;
                response.purchaseInGameItemResponse = Shop.Purchase(profile, _request.purchaseInGameItemRequest.shopItemId, ItemOf, out paid);
                if (null == response.purchaseInGameItemResponse || !paid)
                {
                    return Fail(response, ErrorCategory.SERVER_INGAME_SHOP, paid || null == response.purchaseInGameItemResponse
                        ? ErrorCode.SHOP_ITEM_NOT_FOUND : ErrorCode.INSUFFICIENT_FUNDS);
                }
                response.userProfile = profile;
            }
            else if (null != _request.verifyReceiptRequest)
            {
                // No receipt is ever valid: the purchase stays unpaid.
                return Fail(response, ErrorCategory.SERVER_HC_SHOP, ErrorCode.HC_SHOP_PAYMENT_INVALID);
            }
            else if (null != _request.getProductIdentifierRequest)
            {
                // No store product is named here: the table is empty, whatever the request asks.
                response.getProductIdentifierResponse = new GetProductIdentifierResponse { shopTable = new ShopTable() };
            }
            else if (null != _request.getMyFriendsRequest)
            {
                // note: each friend as last active
                profile.friends.friendProfiles.ForEach(f => f.userProfile.lastActivity = AccountOf(f.userProfile.userIdHash).Profile.lastActivity);
                response.getMyFriendsResponse = new GetMyFriendsResponse { friends = profile.friends };
            }
            else if (null != _request.getMailHeadersRequest)
            {
                response.getMailHeadersResponse = new GetMailHeadersResponse { headers = new MailHeaders() };
                GetMailHeadersRequest query = _request.getMailHeadersRequest;
                response.getMailHeadersResponse.headers.headers.AddRange(account.Mails.Where(m => m.creationDate > query.lastTimestamp)
                    .Take(query.maxHeaders > 0 ? query.maxHeaders : int.MaxValue));
            }
            else if (null != _request.fbStatusRequest)
            {
                // A fixed answer: every account reads as not registered, whatever the request
                // holds.
                response.fbStatusResponse = new FBStatusResponse { status = EFBStatus.NotRegistered };
            }
            else if (null != _request.getTwitterTimelineRequest)
            {
                // The Brotherhood's news of the day, in the language asked for (English for any other).
                response.getTwitterTimelineResponse = new GetTwitterTimelineResponse { twitterFeed = new TwitterFeed() };
                bool german = ELanguages.de_DE == _request.getTwitterTimelineRequest.language;
                response.getTwitterTimelineResponse.twitterFeed.statusMessages.Add(new TwitterStatus { createdAt = Now() - 3600000,
                    text = german ? "Neue Ausrüstung im Laden! #shop" : "New gear in the shop! #shop" });
                response.getTwitterTimelineResponse.twitterFeed.statusMessages.Add(new TwitterStatus { createdAt = Now(),
                    text = german ? "Die Bruderschaft braucht dich." : "The Brotherhood needs you." });
            }
            else
            {
                return Operation(_request, account, response);
            }
            return response;
        }

        /// <summary>The skill tree, missions, decryption, mail, friends, achievements and cheats; null for an operation the server does not serve.</summary>
        private Response Operation(Request _request, Account _account, Response _response)
        {
            UserProfile profile = _account.Profile;
            _response.userProfile = profile;
            if (null != _request.trainAssassinRequest)
            {
                TrainAssassinRequest train = _request.trainAssassinRequest;
                Assassin assassin = AssassinOf(profile, train.assassinId);
                AssassinSkillTier_ tier = null == assassin ? null : TierOf(assassin, train.skillClass, train.tierId);
                AssassinSkill skill = null == tier ? null : SkillOf(tier, train.skillType);
                if (null == assassin || null == skill || !skill.unlocked)
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, null == assassin ? ErrorCode.ASSASSIN_NOT_FOUND : ErrorCode.TIER_LOCKED);
                }
                if (null != assassin.assassinSkillInTraining)
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.ASSASSIN_ALREADY_IN_TRAINING);
                }
                if (skill.level >= Globals.maxSkillLevel || assassin.skillPoints < 1)
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, assassin.skillPoints < 1 ? ErrorCode.NOT_ENOUGH_SKILLPOINTS : ErrorCode.SKILL_MAX_LEVEL_REACHED);
                }
                AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill.TrainingData level = TrainingOf(assassin, train.skillClass, train.tierId, train.skillType, skill.level + 1);
                if (null == level || !Affords(profile, level.costs))
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, null == level ? ErrorCode.SKILL_MAX_LEVEL_REACHED : ErrorCode.INSUFFICIENT_FUNDS);
                }
                Pay(profile, level.costs);
                assassin.skillPoints--;
                // The statics give seconds and trainings run in milliseconds: a level-3 training
                // of 180 s lasts 180000 ms.
                long duration = 1000L * level.trainingTimeInSeconds;
                assassin.assassinSkillInTraining = new AssassinSkillInTraining { skillClass = train.skillClass, skillType = train.skillType,
                    tierId = train.tierId, startTime = Now(), totalTimeInMs = duration, remainingTimeInMs = duration };
                _response.trainAssassinResponse = new TrainAssassinResponse();
            }
            else if (null != _request.quickFinishTrainingRequest || null != _request.abortTrainingRequest)
            {
                bool finish = null != _request.quickFinishTrainingRequest;
                Assassin assassin = AssassinOf(profile, finish ? _request.quickFinishTrainingRequest.assassinId : _request.abortTrainingRequest.assassinId);
                if (null == assassin || null == assassin.assassinSkillInTraining)
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.ASSASSIN_NOT_FOUND);
                }
                AssassinSkillInTraining training = assassin.assassinSkillInTraining;
                if (finish)
                {
                    // The quick-finish costs of the level in training, as the statics give them.
                    AssassinSkillTier_ tier = TierOf(assassin, training.skillClass, training.tierId);
                    AssassinSkill skill = null == tier ? null : SkillOf(tier, training.skillType);
                    AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill.TrainingData level = null == skill ? null
                        : TrainingOf(assassin, training.skillClass, training.tierId, training.skillType, skill.level + 1);
                    Resources price = null == level ? null : level.quickFinishCosts;
                    if (!Affords(profile, price))
                    {
                        return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.INSUFFICIENT_FUNDS);
                    }
                    Pay(profile, price);
                    // Moving the start back by the whole training makes start + total - now no
                    // more than 0. FinishTrainings then clamps the remaining time to 0 and raises
                    // the skill within this same request.
                    training.startTime -= training.totalTimeInMs;
                    FinishTrainings(profile, true);
                    _response.quickFinishTrainingResponse = new QuickFinishTrainingResponse();
                }
                else
                {
                    assassin.assassinSkillInTraining = null;
                    assassin.skillPoints++;
                    _response.abortTrainingResponse = new AbortTrainingResponse();
                }
            }
            else if (null != _request.unlockTierRequest)
            {
                UnlockTierRequest unlock = _request.unlockTierRequest;
                Assassin assassin = AssassinOf(profile, unlock.assassinId);
                if (null == assassin)
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.ASSASSIN_NOT_FOUND);
                }
                AssassinSkillTiers tiers = TiersOf(assassin, unlock.skillClass);
                // Tiers open one at a time and never past the assassin's level. An assassin of
                // level 2 with one tier may open tier 2 but not tier 3, and opening tier 2 pays 10
                // hard currency.
                if (unlock.tierId != tiers.skillTiers.Count + 1 || unlock.tierId > assassin.level)
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.TIER_LOCKED);
                }
                tiers.skillTiers.Add(new AssassinSkillTier_ { tier = unlock.tierId, skills = new AssassinSkills { activeSkill = new AssassinSkill { unlocked = true },
                    passiveOneSkill = new AssassinSkill(), passiveTwoSkill = new AssassinSkill() } });
                // A tier's reward in hard currency.
                profile.hardCurrency += 5 * unlock.tierId;
                _response.unlockTierResponse = new UnlockTierResponse();
            }
            else if (null != _request.unlockPassiveSkillRequest)
            {
                UnlockPassiveSkillRequest unlock = _request.unlockPassiveSkillRequest;
                Assassin assassin = AssassinOf(profile, unlock.assassinId);
                AssassinSkillTier_ tier = null == assassin ? null : TierOf(assassin, unlock.skillClass, unlock.tierId);
                if (null == tier)
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, null == assassin ? ErrorCode.ASSASSIN_NOT_FOUND : ErrorCode.TIER_LOCKED);
                }
                // The first locked passive of the tier is chosen, passive one before passive two.
                // Either costs a fixed 10 hard currency here.
                AssassinSkill passive = !tier.skills.passiveOneSkill.unlocked ? tier.skills.passiveOneSkill : tier.skills.passiveTwoSkill;
                if (passive.unlocked)
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.SKILL_MAX_LEVEL_REACHED);
                }
                if (profile.hardCurrency < 10)
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.INSUFFICIENT_FUNDS);
                }
                profile.hardCurrency -= 10;
                passive.unlocked = true;
                _response.unlockPassiveSkillResponse = new UnlockPassiveSkillResponse();
            }
            else if (null != _request.resetSkillTreeRequest)
            {
                Assassin assassin = AssassinOf(profile, _request.resetSkillTreeRequest.assassinId);
                if (null == assassin)
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.ASSASSIN_NOT_FOUND);
                }
                // The skill points spent come back.
                foreach (AssassinSkillTier_ tier in TiersOf(assassin, AssassinSkillInTraining.SkillClass.BaseClass).skillTiers
                    .Concat(TiersOf(assassin, AssassinSkillInTraining.SkillClass.ExtendedClass).skillTiers))
                {
                    // Each level of each skill gives back one skill point. A training under way
                    // also gives back the point it took.
                    foreach (AssassinSkill skill in new[] { tier.skills.activeSkill, tier.skills.passiveOneSkill, tier.skills.passiveTwoSkill })
                    {
                        assassin.skillPoints += skill.level;
                        skill.level = 0;
                    }
                }
                if (null != assassin.assassinSkillInTraining)
                {
                    assassin.assassinSkillInTraining = null;
                    assassin.skillPoints++;
                }
                Counter(profile, ECounterType.NumSkillTreeResets).num++;
                _response.resetSkillTreeResponse = new ResetSkillTreeResponse();
            }
            else if (null != _request.setExtendedClassTypeRequest)
            {
                SetExtendedClassTypeRequest set = _request.setExtendedClassTypeRequest;
                Assassin assassin = AssassinOf(profile, set.assassinId);
                if (null == assassin)
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.ASSASSIN_NOT_FOUND);
                }
                if (Assassin.EClassTypeId.None != assassin.extendedClassTypeId || set.extendedClassType == assassin.classTypeId)
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.ASSASSIN_EXT_CLASS_ALREADY_SET);
                }
                assassin.extendedClassTypeId = set.extendedClassType;
                _response.setExtendedClassTypeResponse = new SetExtendedClassTypeResponse();
            }
            else if (null != _request.updateSkillWheelRequest)
            {
                Assassin assassin = AssassinOf(profile, _request.updateSkillWheelRequest.assassinId);
                if (null == assassin)
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.ASSASSIN_NOT_FOUND);
                }
                SkillWheel wheel = _request.updateSkillWheelRequest.skillWheel ?? new SkillWheel();
                if (wheel.entries.GroupBy(e => e.position).Any(g => g.Count() > 1))
                {
                    return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.SKILLWHEEL_INVALID);
                }
                assassin.skillWheel = wheel;
                _response.updateSkillWheelResponse = new UpdateSkillWheelResponse();
            }
            else if (null != _request.openMissionRequest)
            {
                OpenMissionRequest open = _request.openMissionRequest;
                if (null == AssassinOf(profile, open.assassinId))
                {
                    return Fail(_response, ErrorCategory.SERVER_MISSION, ErrorCode.ASSASSIN_NOT_FOUND);
                }
                if (!profile.missions.missions.Any(m => m.id == open.missionId))
                {
                    return Fail(_response, ErrorCategory.SERVER_MISSION, ErrorCode.MISSION_NOT_FOUND);
                }
                // A token lasts an hour from opening and is held only in memory.
                MissionToken token = new MissionToken { token = Guid.NewGuid().ToString("N"), missionId = open.missionId, userId = profile.userIdHash,
                    assassinId = open.assassinId, hirelingId = open.hirelingId, createdAt = Now(), expiresAt = Now() + 3600000 };
                m_missionTokens[token.token] = token;
                _response.openMissionResponse = new OpenMissionResponse { missionToken = token };
            }
            else if (null != _request.endMissionRequest)
            {
                MissionToken token;
                if (!m_missionTokens.TryGetValue(_request.endMissionRequest.missionToken ?? "", out token) || token.userId != profile.userIdHash)
                {
                    return Fail(_response, ErrorCategory.SERVER_MISSION, ErrorCode.MISSION_TOKEN_INVALID);
                }
                // The token is dropped before the expiry check, so an expired token is refused as
                // expired once and as invalid after that.
                m_missionTokens.Remove(token.token);
                if (token.expiresAt < Now())
                {
                    return Fail(_response, ErrorCategory.SERVER_MISSION, ErrorCode.MISSION_TOKEN_EXPIRED);
                }
                MissionReward reward = new MissionReward { resources = new Resources() };
                Counter(profile, ECounterType.MissionsFinished).num++;
                if (_request.endMissionRequest.won)
                {
                    Assassin assassin = AssassinOf(profile, token.assassinId);
                    reward.xp = 100;
                    reward.resources.resources.Add(new Resource { type = EResourceType.SoftCurrency, amount = 50 });
                    profile.softCurrency += 50;
                    profile.missions.missions.RemoveAll(m => m.id == token.missionId);
                    if (null != assassin)
                    {
                        // Example: at level 1 with 950 xp, a win of 100 gives 1050, which is at
                        // least 1000, so the assassin reaches level 2 with one skill point. Since
                        // 1050 is less than 2000, the loop stops there.
                        assassin.xp += reward.xp;
                        // A level (and a skill point) per 1000 xp.
                        for (; assassin.xp >= 1000L * assassin.level && assassin.level < Globals.maxAssassinLevel; assassin.level++)
                        {
                            reward.skillPoints++;
                            assassin.skillPoints++;
                        }
                    }
                }
                _response.endMissionResponse = new EndMissionResponse { missionReward = reward };
            }
            else if (null != _request.removeHirelingAndMissionRequest)
            {
                RemoveHirelingAndMissionRequest remove = _request.removeHirelingAndMissionRequest;
                profile.hirelingAssassins.hirelingAssassins.RemoveAll(h => h.hirelingId == remove.hirelingId);
                profile.missions.missions.RemoveAll(m => m.id == remove.missionId);
                _response.removeHirelingAndMissionResponse = new RemoveHirelingAndMissionResponse { operationResult = RemoveHirelingAndMissionResponse.ResultType.SUCCESS };
            }
            else if (null != _request.decryptItemRequest)
            {
                List<Resource> invested = (_request.decryptItemRequest.investedResources ?? new Resources()).resources;
                if (0 == invested.Count || invested.Any(r => r.amount <= 0 || Owned(profile, r.type).amount < r.amount))
                {
                    return Fail(_response, ErrorCategory.SERVER_INVENTORY, ErrorCode.NOT_ENOUGH_RESOURCES);
                }
                if (profile.Inventory.items.Count >= profile.Inventory.maxSize)
                {
                    return Fail(_response, ErrorCategory.SERVER_INVENTORY, ErrorCode.ITEM_FULL_INVENTORY);
                }
                invested.ForEach(r => Owned(profile, r.type).amount -= r.amount);
                // The more invested, the better the item.
                long total = invested.Sum(r => r.amount);
                // Example: investing 7 and 5 keys gives a total of 12. That makes quality rank 2,
                // clamped to the last quality, and a base value of 120.
                Item item = NewItem((int)(total / 5), (int)total);
                profile.Inventory.items.Add(item);
                Counter(profile, ECounterType.NumDecryptdeItems).num++;
                _response.decryptItemResponse = new DecryptItemResponse { item = item };
            }
            else if (null != _request.getMailBodyRequest)
            {
                MailBody body;
                if (!_account.Bodies.TryGetValue(_request.getMailBodyRequest.mailId ?? "", out body))
                {
                    return Fail(_response, ErrorCategory.SERVER_MAIL, ErrorCode.MAIL_BODY_NOT_FOUND);
                }
                _account.Mails.First(m => m.headerId == _request.getMailBodyRequest.mailId).isRead = true;
                _response.getMailBodyResponse = new GetMailBodyResponse { mailBody = body };
            }
            else if (null != _request.sendMailRequest)
            {
                SendMailRequest send = _request.sendMailRequest;
                Account receiver = AccountOf(send.receiverId);
                if (null == receiver)
                {
                    return Fail(_response, ErrorCategory.SERVER_MAIL, ErrorCode.USER_NOT_FOUND);
                }
                if ((send.subject ?? "").Length > Globals.mailSubjectCharLimit || (send.body ?? "").Length > Globals.mailBodyCharLimit)
                {
                    return Fail(_response, ErrorCategory.SERVER_MAIL, (send.subject ?? "").Length > Globals.mailSubjectCharLimit
                        ? ErrorCode.MAIL_SUBJECT_CHARACTER_LIMIT_EXCEEDED : ErrorCode.MAIL_BODY_CHARACTER_LIMIT_EXCEEDED);
                }
                Deliver(receiver, profile, EMailType.MailTypePlayer2Player, send.subject, send.body, null);
                _response.sendMailResponse = new SendMailResponse();
            }
            else if (null != _request.deleteMailsRequest)
            {
                _response.deleteMailsResponse = new DeleteMailsResponse();
                foreach (string id in _request.deleteMailsRequest.mailIds)
                {
                    if (0 == _account.Mails.RemoveAll(m => m.headerId == id))
                    {
                        _response.deleteMailsResponse.failedIds.Add(id);
                    }
                    _account.Bodies.Remove(id);
                }
            }
            else if (null != _request.processMailGiftRequest || null != _request.processMailFriendRequest)
            {
                bool gift = null != _request.processMailGiftRequest;
                string id = gift ? _request.processMailGiftRequest.mailHeaderId : _request.processMailFriendRequest.mailHeaderId;
                bool accept = gift ? _request.processMailGiftRequest.accept : _request.processMailFriendRequest.accept;
                MailBody body;
                MailAttachment attachment = _account.Bodies.TryGetValue(id ?? "", out body) ? body.attachment : null;
                if (null == attachment || (gift ? null == attachment.gift : null == attachment.friendRequest))
                {
                    return Fail(_response, ErrorCategory.SERVER_MAIL, ErrorCode.MAIL_HEADER_NOT_FOUND);
                }
                if (accept && gift)
                {
                    (attachment.gift.resources ?? new Resources()).resources.ForEach(r => Owned(profile, r.type).amount += r.amount);
                    profile.Inventory.items.AddRange(null == attachment.gift.items ? new List<Item>() : attachment.gift.items.items);
                }
                else if (accept)
                {
                    Account sender = AccountOf(attachment.friendRequest.userId);
                    if (null == sender)
                    {
                        return Fail(_response, ErrorCategory.SERVER_FRIENDLIST, ErrorCode.MAIL_SENDER_ALREADY_CANCELED_REQUEST);
                    }
                    if (profile.friends.friendProfiles.Count >= profile.maxFriends)
                    {
                        return Fail(_response, ErrorCategory.SERVER_FRIENDLIST, ErrorCode.REACHED_MAX_FRIEND_COUNT);
                    }
                    if (!IsFriend(profile, sender.Profile))
                    {
                        Befriend(profile, sender.Profile);
                        Befriend(sender.Profile, profile);
                    }
                }
                _account.Mails.RemoveAll(m => m.headerId == id);
                _account.Bodies.Remove(id);
                if (gift)
                {
                    _response.processMailGiftResponse = new ProcessMailGiftResponse();
                }
                else
                {
                    _response.processMailFriendResponse = new ProcessMailFriendResponse();
                }
            }
            else if (null != _request.sendFriendRequestRequest)
            {
                Account other = AccountOf(_request.sendFriendRequestRequest.userIdHash);
                if (null == other || other == _account)
                {
                    return Fail(_response, ErrorCategory.SERVER_FRIENDLIST, ErrorCode.FRIEND_NOT_FOUND);
                }
                if (IsFriend(profile, other.Profile))
                {
                    return Fail(_response, ErrorCategory.SERVER_FRIENDLIST, ErrorCode.MAIL_ALREADY_FRIENDS);
                }
                Deliver(other, profile, EMailType.MailTypeSystem, "Friend request", profile.userName + " wants to be your friend.", new MailAttachment {
                    friendRequest = new MailFriendRequest { userName = profile.userName, userId = profile.userIdHash, userlevel = profile.level } });
                _response.sendFriendRequestResponse = new SendFriendRequestResponse();
            }
            else if (null != _request.removeFriendRequest)
            {
                Account other = AccountOf(_request.removeFriendRequest.userIdHash);
                if (null == other || !IsFriend(profile, other.Profile))
                {
                    return Fail(_response, ErrorCategory.SERVER_FRIENDLIST, ErrorCode.FRIEND_NOT_FOUND);
                }
                profile.friends.friendProfiles.RemoveAll(f => f.userProfile.userIdHash == other.Profile.userIdHash);
                other.Profile.friends.friendProfiles.RemoveAll(f => f.userProfile.userIdHash == profile.userIdHash);
                profile.hirelingAssassins.hirelingAssassins.RemoveAll(h => h.hirelingType == HirelingAssassin.EHirelingType.Friend && h.userIdHash == other.Profile.userIdHash);
                other.Profile.hirelingAssassins.hirelingAssassins.RemoveAll(h => h.hirelingType == HirelingAssassin.EHirelingType.Friend && h.userIdHash == profile.userIdHash);
                _response.removeFriendResponse = new RemoveFriendResponse();
            }
            else if (null != _request.readAchievementRequest || null != _request.claimAchievementRequest)
            {
                bool claim = null != _request.claimAchievementRequest;
                string id = claim ? _request.claimAchievementRequest.achievementId : _request.readAchievementRequest.achievementId;
                int rankIdx = claim ? _request.claimAchievementRequest.rankIdx : _request.readAchievementRequest.rankIdx;
                Achievement achievement = profile.achievements.entries.FirstOrDefault(a => a.definitionId == id);
                AchievementRank rank = null == achievement ? null : achievement.ranks.FirstOrDefault(r => r.idx == rankIdx);
                if (null == rank || 0 == rank.unlockDate)
                {
                    return Fail(_response, ErrorCategory.SERVER_ACHIEVEMENT, null == achievement ? ErrorCode.ACHIEVEMENT_NOT_EXISTING : ErrorCode.ACHIEVEMENT_RANK_NOT_REACHED);
                }
                if (claim && rank.claimed)
                {
                    return Fail(_response, ErrorCategory.SERVER_ACHIEVEMENT, ErrorCode.ACHIEVEMENT_ALREADY_CLAIMED);
                }
                rank.isRead = true;
                if (claim)
                {
                    // A rank's reward in hard currency.
                    rank.claimed = true;
                    // Rank 0 pays 10 hard currency and rank 2 pays 30.
                    profile.hardCurrency += 10 * (rankIdx + 1);
                    _response.claimAchievementResponse = new ClaimAchievementResponse();
                }
                else
                {
                    _response.readAchievementResponse = new ReadAchievementResponse();
                }
            }
            else if (null != _request.cheatRequest)
            {
                return Cheat(_request.cheatRequest, _account, _response);
            }
            else
            {
                return null;
            }
            return _response;
        }

        private Response Cheat(CheatRequest _cheat, Account _account, Response _response)
        {
            UserProfile profile = _account.Profile;
            Assassin assassin = AssassinOf(profile, _cheat.assassinId);
            _response.cheatResponse = new CheatResponse();
            switch (_cheat.type)
            {
                case CheatRequest.CheatType.LEVEL_UP:
                case CheatRequest.CheatType.ADD_SKILLPOINTS:
                case CheatRequest.CheatType.ADD_XP:
                    if (null == assassin)
                    {
                        return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.ASSASSIN_NOT_FOUND);
                    }
                    assassin.level += CheatRequest.CheatType.LEVEL_UP == _cheat.type ? 1 : 0;
                    assassin.skillPoints += CheatRequest.CheatType.LEVEL_UP == _cheat.type ? 1 : CheatRequest.CheatType.ADD_SKILLPOINTS == _cheat.type ? _cheat.param1 : 0;
                    assassin.xp += CheatRequest.CheatType.ADD_XP == _cheat.type ? _cheat.param1 : 0;
                    break;
                case CheatRequest.CheatType.ADD_ITEM:
                case CheatRequest.CheatType.INSTANTIATE_ITEM:
                    profile.Inventory.items.Add(NewItem(_cheat.param2, Math.Max(1, _cheat.param1)));
                    break;
                case CheatRequest.CheatType.CLEAR_ALL_ITEMS:
                    profile.Inventory.items.Clear();
                    profile.assassins.assassins.ForEach(a => a.equippedItems.Clear());
                    break;
                case CheatRequest.CheatType.ADD_RESOURCES:
                    EResourceType type = (EResourceType)_cheat.param2;
                    profile.hardCurrency += EResourceType.HardCurrency == type ? _cheat.param1 : 0;
                    profile.softCurrency += EResourceType.SoftCurrency == type ? _cheat.param1 : 0;
                    profile.socialCurrency += EResourceType.SocialCurrency == type ? _cheat.param1 : 0;
                    // Types after SocialCurrency go to the resource list. For the three currencies
                    // this adds 0 but still creates an empty entry in the list.
                    Owned(profile, type).amount += type > EResourceType.SocialCurrency ? _cheat.param1 : 0;
                    break;
                case CheatRequest.CheatType.INC_COUNTER:
                    Counter(profile, (ECounterType)_cheat.param1).num += _cheat.param2;
                    break;
                case CheatRequest.CheatType.GET_MISSION:
                    // The mission of that name is added to the profile's missions.
                    AcierProtocol.Mission mission = new AcierProtocol.Mission { id = Guid.NewGuid().ToString("N"), baseName = _cheat.param3, type = ERuntimeMissionType.StoryMission };
                    profile.missions.missions.Add(mission);
                    _response.cheatResponse.param1 = mission.id;
                    break;
                case CheatRequest.CheatType.ADD_FRIEND:
                    Account other = AccountOf(_cheat.param3);
                    if (null == other || IsFriend(profile, other.Profile))
                    {
                        return Fail(_response, ErrorCategory.SERVER_FRIENDLIST, ErrorCode.FRIEND_NOT_FOUND);
                    }
                    Befriend(profile, other.Profile);
                    Befriend(other.Profile, profile);
                    break;
                case CheatRequest.CheatType.SEND_SYSTEM_MAILS:
                    Resources gift = new Resources();
                    gift.resources.Add(new Resource { type = EResourceType.DecryptedKeyAlgorithm1, amount = 5 });
                    Deliver(_account, null, EMailType.MailTypeSystem, "Gift", "A gift from the Brotherhood.", new MailAttachment {
                        gift = new MailGift { senderName = "Acier", resources = gift } });
                    break;
                case CheatRequest.CheatType.RESET_SECOND_CLASS:
                    if (null == assassin)
                    {
                        return Fail(_response, ErrorCategory.SERVER_ASSASSIN, ErrorCode.ASSASSIN_NOT_FOUND);
                    }
                    assassin.extendedClassTypeId = Assassin.EClassTypeId.None;
                    assassin.extendedClassskillTiers = new AssassinSkillTiers();
                    break;
                case CheatRequest.CheatType.REACH_ACHIEVEMENT:
                case CheatRequest.CheatType.UNREACH_ACHIEVEMENT:
                case CheatRequest.CheatType.UNCLAIM_ACHIEVEMENT:
                case CheatRequest.CheatType.UNREAD_ACHIEVEMENT:
                    Achievement achievement = profile.achievements.entries.FirstOrDefault(a => a.definitionId == _cheat.param3);
                    if (null == achievement)
                    {
                        achievement = new Achievement { definitionId = _cheat.param3 };
                        profile.achievements.entries.Add(achievement);
                    }
                    AchievementRank rank = achievement.ranks.FirstOrDefault(r => r.idx == _cheat.param1);
                    if (null == rank)
                    {
                        rank = new AchievementRank { idx = _cheat.param1 };
                        achievement.ranks.Add(rank);
                    }
                    rank.unlockDate = CheatRequest.CheatType.UNREACH_ACHIEVEMENT == _cheat.type ? 0 : CheatRequest.CheatType.REACH_ACHIEVEMENT == _cheat.type ? Now() : rank.unlockDate;
                    rank.claimed &= CheatRequest.CheatType.UNCLAIM_ACHIEVEMENT != _cheat.type;
                    rank.isRead &= CheatRequest.CheatType.UNREAD_ACHIEVEMENT != _cheat.type;
                    break;
                // There is nothing to reload here: the statics are built once, in the constructor.
                case CheatRequest.CheatType.RELOAD_STATICS:
                    break;
                default:
                    return null;
            }
            return _response;
        }

        private static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        /// <summary>
        /// A linear search over all accounts that ignores letter case.
        /// </summary>
        private Account AccountOf(string _userIdHash)
        {
            // note: a user id is a hex string, in either case
            return m_accounts.Values.FirstOrDefault(a => string.Equals(a.Profile.userIdHash, _userIdHash, StringComparison.OrdinalIgnoreCase));
        }

        private static Assassin AssassinOf(UserProfile _profile, string _assassinId)
        {
            return _profile.assassins.assassins.FirstOrDefault(a => a.id == _assassinId);
        }

        private static AssassinSkillTiers TiersOf(Assassin _assassin, AssassinSkillInTraining.SkillClass _class)
        {
            bool extended = AssassinSkillInTraining.SkillClass.ExtendedClass == _class;
            AssassinSkillTiers tiers = (extended ? _assassin.extendedClassskillTiers : _assassin.baseClassskillTiers) ?? new AssassinSkillTiers();
            if (extended)
            {
                _assassin.extendedClassskillTiers = tiers;
            }
            else
            {
                _assassin.baseClassskillTiers = tiers;
            }
            return tiers;
        }

        private static AssassinSkillTier_ TierOf(Assassin _assassin, AssassinSkillInTraining.SkillClass _class, int _tierId)
        {
            return TiersOf(_assassin, _class).skillTiers.FirstOrDefault(t => t.tier == _tierId);
        }

        private static AssassinSkill SkillOf(AssassinSkillTier_ _tier, AssassinSkillInTraining.SkillType _type)
        {
            switch (_type)
            {
                case AssassinSkillInTraining.SkillType.Active: return _tier.skills.activeSkill;
                case AssassinSkillInTraining.SkillType.PassiveOne: return _tier.skills.passiveOneSkill;
                case AssassinSkillInTraining.SkillType.PassiveTwo: return _tier.skills.passiveTwoSkill;
                default: return null;
            }
        }

        /// <summary>The classes of the statics: four tiers of an active and two passive skills, five levels each, whose
        /// training takes a minute a level and costs soft currency by level and tier; a quick finish costs hard currency.</summary>
        private static AvatarClassDefinitions NewAvatarClasses()
        {
            AvatarClassDefinitions definitions = new AvatarClassDefinitions { version = 1,
                skilltreeResetCosts = new Resources { resources = { new Resource { type = EResourceType.SoftCurrency, amount = 0 } } } };
            foreach (Assassin.EClassTypeId type in Enum.GetValues(typeof(Assassin.EClassTypeId)))
            {
                if (Assassin.EClassTypeId.None == type)
                {
                    continue;
                }
                AvatarClassDefinitions.AvatarClass avatarClass = new AvatarClassDefinitions.AvatarClass { classTypeId = type };
                for (int tier = 1; tier <= 4; tier++)
                {
                    Func<string, AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill> skill = _kind =>
                    {
                        AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill s = new AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill {
                            name = type + " " + _kind + " " + tier, guid = type + "_" + tier + "_" + _kind };
                        for (int level = 1; level <= 5; level++)
                        {
                            // Example: tier 2 at level 3 trains for 180 s and costs 300 soft
                            // currency; a quick finish costs 6 hard currency.
                            s.trainingData.Add(new AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill.TrainingData { level = level, trainingTimeInSeconds = 60L * level,
                                costs = new Resources { resources = { new Resource { type = EResourceType.SoftCurrency, amount = 50L * level * tier } } },
                                quickFinishCosts = new Resources { resources = { new Resource { type = EResourceType.HardCurrency, amount = 2L * level } } } });
                        }
                        return s;
                    };
                    avatarClass.tiers.Add(new AvatarClassDefinitions.AvatarClass.AvatarTier { id = tier, activeSkill = skill("Active"), passiveSkillOne = skill("PassiveOne"),
                        passiveSkillTwo = skill("PassiveTwo"), secondPassivePayUnlockCosts = new Resources { resources = { new Resource { type = EResourceType.HardCurrency, amount = 10 } } } });
                }
                definitions.classes.Add(avatarClass);
            }
            return definitions;
        }

        /// <summary>The heads and the names the statics offer an assassin of each class, and the class's primary stats.</summary>
        private static void NameAvatarClasses(AvatarClassDefinitions _definitions)
        {
            foreach (AvatarClassDefinitions.AvatarClass avatarClass in _definitions.classes)
            {
                string type = avatarClass.classTypeId.ToString();
                // A class is strong where the next one is weak: its stats turn with its place in the list.
                long[] stats = { 120, 100, 80, 60 };
                // Example: the second class in the list gets hit points 100, strength 80, evasion
                // 60, precision 120, incognito 60 and armor rating 50.
                int at = _definitions.classes.IndexOf(avatarClass);
                avatarClass.hitPoints = stats[at % 4];
                avatarClass.strength = stats[(at + 1) % 4];
                avatarClass.evasion = stats[(at + 2) % 4];
                avatarClass.precision = stats[(at + 3) % 4];
                avatarClass.incognito = stats[(at + 2) % 4];
                avatarClass.armoreRating = stats[at % 4] / 2;
                avatarClass.humanoidGuid = type + "_humanoid";
                avatarClass.heads = new AvatarClassDefinitions.AvatarClass.AvatarHeadSettings { headGuid = type + "_head" };
                avatarClass.heads.headOptions.AddRange(new[] { type + "_head_1", type + "_head_2", type + "_head_3" });
                avatarClass.names = new AvatarClassDefinitions.AvatarClass.AvatarNameSettings();
                avatarClass.names.firstNameOptions.AddRange(new[] { "Ezio", "Federico", "Claudia", "Lucia", "Mario", "Rosa" });
                avatarClass.names.lastNameOptions.AddRange(new[] { "Auditore", "Sforza", "Vespucci", "Orsini", "Medici", "Pazzi" });
            }
        }

        /// <summary>The statics' training data of a skill's level for the assassin's base or extended class; null past its last level.</summary>
        private AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill.TrainingData TrainingOf(Assassin _assassin, AssassinSkillInTraining.SkillClass _class, int _tierId,
            AssassinSkillInTraining.SkillType _type, int _level)
        {
            Assassin.EClassTypeId classType = AssassinSkillInTraining.SkillClass.ExtendedClass == _class ? _assassin.extendedClassTypeId : _assassin.classTypeId;
            AvatarClassDefinitions.AvatarClass avatarClass = AvatarClasses.classes.FirstOrDefault(c => c.classTypeId == classType);
            AvatarClassDefinitions.AvatarClass.AvatarTier tier = null == avatarClass ? null : avatarClass.tiers.FirstOrDefault(t => t.id == _tierId);
            AvatarClassDefinitions.AvatarClass.AvatarTier.AvatarSkill skill = null == tier ? null
                : AssassinSkillInTraining.SkillType.Active == _type ? tier.activeSkill : AssassinSkillInTraining.SkillType.PassiveOne == _type ? tier.passiveSkillOne : tier.passiveSkillTwo;
            return null == skill ? null : skill.trainingData.FirstOrDefault(d => d.level == _level);
        }

        /// <summary>Whether the profile has each of the costs (soft and hard currency, else its resources).</summary>
        private static bool Affords(UserProfile _profile, Resources _costs)
        {
            return null != _costs && _costs.resources.All(c => c.amount <= (EResourceType.SoftCurrency == c.type ? _profile.softCurrency
                : EResourceType.HardCurrency == c.type ? _profile.hardCurrency : Owned(_profile, c.type).amount));
        }

        private static void Pay(UserProfile _profile, Resources _costs)
        {
            foreach (Resource cost in _costs.resources)
            {
                if (EResourceType.SoftCurrency == cost.type)
                {
                    _profile.softCurrency -= (int)cost.amount;
                }
                else if (EResourceType.HardCurrency == cost.type)
                {
                    _profile.hardCurrency -= (int)cost.amount;
                }
                else
                {
                    Owned(_profile, cost.type).amount -= cost.amount;
                }
            }
        }

        /// <summary>The mission token the server gave out and holds until the mission ends, or null.</summary>
        public MissionToken MissionTokenOf(string _token)
        {
            MissionToken token;
            return m_missionTokens.TryGetValue(_token ?? "", out token) ? token : null;
        }

        /// <summary>Trainings whose time has passed raise their skill a level.</summary>
        private static void FinishTrainings(UserProfile _profile, bool _all)
        {
            foreach (Assassin assassin in _profile.assassins.assassins.Where(a => null != a.assassinSkillInTraining))
            {
                AssassinSkillInTraining training = assassin.assassinSkillInTraining;
                // Example: a training started at t with a total of 60000 ms, checked at t+70000,
                // gives max(0, -10000) = 0, so its skill rises a level.
                training.remainingTimeInMs = Math.Max(0, training.startTime + training.totalTimeInMs - Now());
                if (0 == training.remainingTimeInMs)
                {
                    AssassinSkillTier_ tier = TierOf(assassin, training.skillClass, training.tierId);
                    AssassinSkill skill = null == tier ? null : SkillOf(tier, training.skillType);
                    if (null != skill)
                    {
                        skill.level++;
                    }
                    assassin.assassinSkillInTraining = null;
                }
            }
        }

        /// <summary>The profile's amount of a resource (the decryption keys and the like).</summary>
        private static Resource Owned(UserProfile _profile, EResourceType _type)
        {
            Resource owned = _profile.resources.resources.FirstOrDefault(r => r.type == _type);
            if (null == owned)
            {
                owned = new Resource { type = _type };
                _profile.resources.resources.Add(owned);
            }
            return owned;
        }

        /// <summary>A new item of the quality of that rank (the best one above the last) and a random category (of a slot: not None).</summary>
        private Item NewItem(int _qualityRank, int _value)
        {
            string id = Guid.NewGuid().ToString("N");
            Item.EItemCategory[] categories = Enum.GetValues(typeof(Item.EItemCategory)).Cast<Item.EItemCategory>().Where(c => c != Item.EItemCategory.None).ToArray();
            Array qualities = Enum.GetValues(typeof(Item.EItemQuality));
            return new Item { id = id, guid = id, quality = (Item.EItemQuality)qualities.GetValue(Math.Max(0, Math.Min(qualities.Length - 1, _qualityRank))), level = 1, baseValue = 10 * _value, createdAt = Now(), stackSize = 1,
                category = categories[m_random.Next(categories.Length)] };
        }

        /// <summary>A new item of the shop's template.</summary>
        private Item ItemOf(ItemMasterTable.ItemTemplateTable.ItemTemplate _template)
        {
            Item item = NewItem(0, 10);
            item.guid = _template.guid;
            item.level = _template.level;
            return item;
        }

        private static void Deliver(Account _receiver, UserProfile _sender, EMailType _type, string _subject, string _body, MailAttachment _attachment)
        {
            string id = Guid.NewGuid().ToString("N");
            // Mail expires 30 days after delivery. With a null sender it comes from a fixed system
            // name with an empty sender id.
            _receiver.Mails.Add(new MailHeader { headerId = id, senderName = null == _sender ? "Acier" : _sender.userName, senderId = null == _sender ? "" : _sender.userIdHash,
                receiverName = _receiver.Profile.userName, receiverId = _receiver.Profile.userIdHash, folder = EMailFolder.MailFolderSocial, type = _type,
                subject = _subject, creationDate = Now(), expirationDate = Now() + 30L * 24 * 3600000, hasAttachment = null != _attachment,
                attachmentType = null == _attachment ? EMailAttachmentType.MailAttachmentTypeNone
                    : null != _attachment.gift ? EMailAttachmentType.MailAttachmentTypeGift : EMailAttachmentType.MailAttachmentTypeFriendRequest });
            _receiver.Bodies[id] = new MailBody { bodyId = id, body = _body, attachment = _attachment };
        }

        private static bool IsFriend(UserProfile _profile, UserProfile _other)
        {
            return _profile.friends.friendProfiles.Any(f => f.userProfile.userIdHash == _other.userIdHash);
        }

        /// <summary>The friend list holds a summary of the friend's profile.</summary>
        private static void Befriend(UserProfile _profile, UserProfile _friend)
        {
            _profile.friends.friendProfiles.Add(new FriendProfile { friendType = EFriendType.FriendTypeBidirectional, userProfile = new UserProfile {
                id = _friend.id, userIdHash = _friend.userIdHash, userName = _friend.userName, level = _friend.level } });
            // note: the friend's assassins can be hired for a mission
            _profile.hirelingAssassins.hirelingAssassins.AddRange(_friend.assassins.assassins.Select(a => new HirelingAssassin {
                userIdHash = _friend.userIdHash, hirelingType = HirelingAssassin.EHirelingType.Friend, userName = _friend.userName,
                assassinName = a.name, humanoidGuid = a.humanoidGuid, headGuid = a.headGuid, classTypeId = a.classTypeId, hirelingId = a.id,
                level = a.level, weaponGuid = a.weaponGuid, colorSetting = a.colorSetting }));
        }

        private Response Register(Response _response)
        {
            // Names follow the account count plus a random part, so the third registration gives a
            // name such as user3-482913. Nothing in the request is read, and the password is
            // random.
            string username = "user" + (m_accounts.Count + 1) + "-" + m_random.Next(100000, 999999);
            string password = Guid.NewGuid().ToString("N");
            UserProfile profile = new UserProfile { id = Guid.NewGuid().ToString("N"), userIdHash = Guid.NewGuid().ToString("N"), userName = "",
                level = 1, softCurrency = Globals.initialSoftCurrency, Inventory = new Inventory { maxSize = Globals.initialInventorySize },
                assassins = new Assassins(), hirelingAssassins = new HirelingAssassins(), resources = new Resources(), missions = new Missions(),
                counters = new Counters(), friends = new FriendProfiles(), achievements = new Achievements(), maxFriends = Globals.maxFriends };
            m_accounts[username] = new Account { Password = password, Profile = profile };
            _response.registerUserResponse = new RegisterUserResponse { username = username, password = password };
            return _response;
        }

        private Response Authenticate(AuthAccountRequest _request, Response _response)
        {
            Account account;
            if (null == _request.username || !m_accounts.TryGetValue(_request.username, out account))
            {
                return Fail(_response, ErrorCategory.SERVER_SESSION, ErrorCode.ACCOUNT_DOES_NOT_EXIST);
            }
            if (account.Password != _request.password)
            {
                return Fail(_response, ErrorCategory.SERVER_SESSION, ErrorCode.WRONG_USERID_PASSWORD_COMBINATION);
            }
            _response.sessionToken = Guid.NewGuid().ToString("N");
            m_sessions[_response.sessionToken] = account;
            _response.userProfileHash = account.Profile.userIdHash;
            _response.authAccountResponse = new AuthAccountResponse { identity = account.Profile.userIdHash };
            return _response;
        }

        /// <summary>Gives every account resources of the type as the ADD_RESOURCES cheat does (the console's "resource" command); their new amounts.</summary>
        public List<long> AddResourceOfAll(EResourceType _type, int _num)
        {
            CheatRequest cheat = new CheatRequest { type = CheatRequest.CheatType.ADD_RESOURCES, param1 = _num, param2 = (int)_type };
            return m_accounts.Values.Select(a => Cheat(cheat, a, new Response()) == null ? 0 : Owned(a.Profile, _type).amount).ToList();
        }

        /// <summary>Raises the counter of every account (the console's "counter" command); their new values.</summary>
        public List<long> IncCounterOfAll(ECounterType _type, long _num)
        {
            return m_accounts.Values.Select(a => Counter(a.Profile, _type).num += _num).ToList();
        }

        private static Counter Counter(UserProfile _profile, ECounterType _type)
        {
            Counter counter = _profile.counters.counters.FirstOrDefault(c => c.type == _type);
            if (null == counter)
            {
                counter = new Counter { type = _type };
                _profile.counters.counters.Add(counter);
            }
            return counter;
        }

        private static Response Fail(Response _response, ErrorCategory _category, ErrorCode _code)
        {
            _response.error = new Error { category = _category, code = _code };
            return _response;
        }
    }
}
