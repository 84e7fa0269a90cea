/*
 * Keeps the player's progress, counters and settings in Unity's PlayerPrefs and gives the ISave
 * members typed access over prefixed string keys. Each property reads or writes its own key
 * directly, so there is no cache and no separate load or save step. A missing key yields the
 * default passed to the getter. Booleans are stored as the integers 0 and 1. The lock time's
 * 64-bit tick count is split over two integer keys, since PlayerPrefs holds only 32-bit integers.
 */
using System;
using Assets.LogoMania.Components.Scripts.Random;
using UnityEngine;

namespace Assets.LogoMania.Components.Scripts.Save
{
    using DateTime = System.DateTime;
    public class SavePlayerPrefs : ISave
    {
        /// <summary>
        /// Key names. The sound key is also read by name in SetSoundInGame, so renaming it here
        /// breaks that script.
        /// </summary>
        private const string LogomaniaLevel = "logomania_level";
        private const string LogomaniaLives = "logomania_lives";
        private const string LogomaniaErasers = "logomania_erasers";
        private const string LogomaniaLocktime = "logomania_locktime";
        private const string LogomaniaDisabledOption1 = "logomania_disabledoption1";
        private const string LogomaniaDisabledOption2 = "logomania_disabledoption2";
        private const string LogomaniaDisabledOption3 = "logomania_disabledoption3";
        private const string LogomaniaFinishedtutorial = "logomania_finishedtutorial";
        private const string LogomaniaGamekos = "logomania_gamekos";
        private const string LogomaniaChallenge01kos = "logomania_challenge01kos";
        private const string LogomaniaSoundEnabled = "logomania_sound";
        private const string LogomaniaShouldLevelUp = "logomania_levelup";
        private const string LogomaniaUserId = "logomania_userid";

        private IRandom _random;

        public SavePlayerPrefs()
        {
            // The random source is resolved from the game container at construction, so the
            // container must already be set up when this class is created.
            _random = GameManager.Container.Resolve<IRandom>();
        }

        #region interface ISave

        public int Level
        {
            get { return PlayerPrefs.GetInt(LogomaniaLevel, 0); }
            set { PlayerPrefs.SetInt(LogomaniaLevel, value); }
        }

        public int Lives
        {
            // With no saved value a player starts with 7 lives, and Erasers likewise defaults to
            // 4.
            get { return PlayerPrefs.GetInt(LogomaniaLives, 7); }
            set { PlayerPrefs.SetInt(LogomaniaLives, value); }
        }

        public int Erasers
        {
            get { return PlayerPrefs.GetInt(LogomaniaErasers, 4); }
            set { PlayerPrefs.SetInt(LogomaniaErasers, value); }
        }

        public DateTime LockTime
        {
            get
            {
                // With no stored keys both halves read 0, so the result is a DateTime of zero
                // ticks, which is DateTime.MinValue.
                var lockTime = GetLong(LogomaniaLocktime);
                return new DateTime(lockTime);
            }
            set { SetLong(LogomaniaLocktime, value.Ticks); }
        }

        public bool DisabledOption1
        {
            get { return GetBool(LogomaniaDisabledOption1); }
            set { SetBool(LogomaniaDisabledOption1, value); }
        }

        public bool DisabledOption2
        {
            get { return GetBool(LogomaniaDisabledOption2); }
            set { SetBool(LogomaniaDisabledOption2, value); }
        }

        public bool DisabledOption3
        {
            get { return GetBool(LogomaniaDisabledOption3); }
            set { SetBool(LogomaniaDisabledOption3, value); }
        }

        public bool FinishedTutorial
        {
            get { return GetBool(LogomaniaFinishedtutorial); }
            set { SetBool(LogomaniaFinishedtutorial, value); }
        }

        public bool ShouldLevelUp
        {
            get { return GetBool(LogomaniaShouldLevelUp); }
            set { SetBool(LogomaniaShouldLevelUp, value); }
        }

        public int GameKOs
        {
            get { return PlayerPrefs.GetInt(LogomaniaGamekos, 0); }
            set { PlayerPrefs.SetInt(LogomaniaGamekos, value); }
        }

        public int Challenge01KOs
        {
            get { return PlayerPrefs.GetInt(LogomaniaChallenge01kos, 0); }
            set { PlayerPrefs.SetInt(LogomaniaChallenge01kos, value); }
        }

        public bool SoundEnabled
        {
            get
            {
                // On the first read the default true is written out, so the stored key then
                // matches the fallback in SetSoundInGame.
                if (!PlayerPrefs.HasKey(LogomaniaSoundEnabled))
                {
                    SetBool(LogomaniaSoundEnabled, true);
                    return true;
                }
                return GetBool(LogomaniaSoundEnabled);
            }
            set { SetBool(LogomaniaSoundEnabled, value); }
        }

        public String UserId
        {
            get
            {
                _random = GameManager.Container.Resolve<IRandom>();
                // A new Guid is generated on every read but is used only when no id is stored, and
                // writing it back makes the first one permanent.
                var value = PlayerPrefs.GetString(LogomaniaUserId, _random.Guid());
                PlayerPrefs.SetString(LogomaniaUserId, value);
                return value;
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the value from its two 32-bit halves. Example: highBits 1 and lowBits 5 give
        /// 0x100000005.
        /// </summary>
        private static long GetLong(string key)
        {
            var lowBits = PlayerPrefs.GetInt(key + "_lowBits");
            var highBits = PlayerPrefs.GetInt(key + "_highBits");
            // Any sign extension from a negative highBits is pushed out by the 32-bit shift, and
            // the uint cast below stops a negative low half from filling the high bits.
            var value = (ulong)highBits;
            value <<= 32;
            return (long)value | (uint)lowBits;
        }

        private static void SetLong(string key, long value)
        {
            int lowBits, highBits;
            SplitLong(value, out lowBits, out highBits);
            PlayerPrefs.SetInt(key + "_lowBits", lowBits);
            PlayerPrefs.SetInt(key + "_highBits", highBits);
        }

        private static void SplitLong(long input, out int lowBits, out int highBits)
        {
            // Casting through uint keeps the raw bit pattern, so halves above int.MaxValue become
            // negative ints, which GetLong turns back.
            lowBits = (int)(uint)input;
            highBits = (int)(uint)(input >> 32);
        }

        private static bool GetBool(String key)
        {
            // Only a stored 1 counts as true. A missing key or any other number reads as false.
            return PlayerPrefs.GetInt(key, 0) == 1;
        }

        private static void SetBool(String key, bool value)
        {
            int intValue = value ? 1 : 0;
            PlayerPrefs.SetInt(key, intValue);
        }
    }
}
