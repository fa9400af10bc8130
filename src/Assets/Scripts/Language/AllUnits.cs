/*
 * Holds the localized display names of the attacking and defending units, plus the captions of the
 * unit stat fields, all filled by constructors from GameLanguage's current language. Attackers and
 * Defenders each hold one Unit per unit type, and AllUnits combines both and adds the stat
 * captions. Each constructor reads the language once, so an object keeps the language that was
 * current when it was built. The static Instance, created with the type, therefore reflects the
 * language at first use of AllUnits. ImprUnitsPanel creates a new AllUnits every frame so that a
 * language switch shows up.
 */
using UnityEngine;
using System;
using Game;

namespace Language.Units
{
    /// <summary>
    /// Wrapper around one display name. str_name stays empty when the current language matches no
    /// case.
    /// </summary>
    public class Unit
    {
        public string str_name = string.Empty;
    }

    /// <summary>
    /// Names of the attacking units. All twelve Unit fields are created by their initializers
    /// before the constructor body fills them, so none is null when the switch runs.
    /// </summary>
    public class Attackers
    {
        public Unit abrams = new Unit();
        public Unit apache = new Unit();
        public Unit belaz = new Unit();
        public Unit daf = new Unit();
        public Unit hamer = new Unit();
        public Unit jeep = new Unit();
        public Unit jeepNURS = new Unit();
        public Unit law = new Unit();
        public Unit leopard = new Unit();
        public Unit bradley = new Unit();
        public Unit soldier = new Unit();
        public Unit t72 = new Unit();

        public Attackers()
        {
            // Only Rus and Eng are handled; any other value leaves every name empty.
            switch (GameLanguage.Instance.CurentLanguage)
            {
                case GameLanguage.Language.Rus:
                    this.abrams.str_name = "Танк M1 Abrams"; //M1 Abrams
                    this.apache.str_name = "Штурмовой вертолет Apache"; //Apache
                    this.belaz.str_name = "Бронированный карьерный самосвал"; //Belaz
                    this.daf.str_name = "DAF с зенитной установкой"; //DAF
                    this.hamer.str_name = "Военный вездеход HMMWV Хамер"; //Hamer
                    this.jeep.str_name = "Джип с пулеметом"; //Jeep
                    this.jeepNURS.str_name = "Джип с ракетной установкой"; //Jeep NURS
                    this.law.str_name = "Военный вездеход LAW25 Страйкер"; //LAW 25 Stryker
                    this.leopard.str_name = "Танк Leopard"; //Leopard
                    this.bradley.str_name = "Бронетранспортер М2 Бредли"; //M2 Bradley
                    this.soldier.str_name = "Солдат"; //Soldier
                    this.t72.str_name = "Танк Т72"; //T72
                break;

                case GameLanguage.Language.Eng:
                    this.abrams.str_name = "Abrams M1 tank"; //M1 Abrams
                    this.apache.str_name = "Assault helicopter Apache"; //Apache
                    this.belaz.str_name = "Armored dumper"; //Belaz
                    this.daf.str_name = "DAF with anti-aircraft guns"; //DAF
                    this.hamer.str_name = "Military HMMWV Humvee all-terrain vehicle"; //Hamer
                    this.jeep.str_name = "The jeep with a machine gun"; //Jeep
                    this.jeepNURS.str_name = "Jeep with rocket launcher"; //Jeep NURS
                    this.law.str_name = "Military ATV LAW 25 Stryker"; //LAW 25 Stryker
                    this.leopard.str_name = "Tank Leopard"; //Leopard
                    this.bradley.str_name = "M2 Bradley armored personnel carrier"; //M2 Bradley
                    this.soldier.str_name = "Soldier"; //Soldier
                    this.t72.str_name = "Tank T72"; //T72
                break;
            }
        }
    }

    /// <summary>
    /// Names of the defending units. As in Attackers, the Unit objects exist before the switch
    /// assigns their names.
    /// </summary>
    public class Defenders
    {
        public Unit armoredCovers = new Unit(); //Армоколпак
        public Unit btr = new Unit(); //БТР-70
        public Unit btrVPK = new Unit(); //БТР ВПК-7829
        public Unit checkPoint = new Unit(); //Блок-пост
        public Unit mi24 = new Unit(); //Вертолет
        /// <summary>
        /// Carries the same text as Attackers.soldier in both languages, but is a separate Unit
        /// object.
        /// </summary>
        public Unit soldier = new Unit(); //Солдат
        public Unit t14Armata = new Unit(); //Танк Т-14 Армата
        public Unit t90 = new Unit(); //Танк Т-90
        public Unit tos = new Unit(); //ТОС-1A
        public Unit commandCenter = new Unit(); //КП

        public Defenders()
        {
            switch (GameLanguage.Instance.CurentLanguage)
            {
                case GameLanguage.Language.Rus:
                    this.armoredCovers.str_name = "Бронеколпак"; //Армоколпак
                    this.btr.str_name = "БТР-70"; //БТР-70
                    this.btrVPK.str_name = "БТР ВПК-7829"; //БТР ВПК-7829
                    this.checkPoint.str_name = "Блок-пост"; //Блок-пост
                    this.mi24.str_name = "Вертолет МИ-24"; //Вертолет
                    this.soldier.str_name = "Солдат"; //Солдат
                    this.t14Armata.str_name = "Танк Армата"; //Танк Т-14 Армата
                    this.t90.str_name = "Танк T-90"; //Танк Т-90
                    this.tos.str_name = "ТОС-1A"; //ТОС-1A
                    this.commandCenter.str_name = "Командный пункт"; //КП
                break;
                case GameLanguage.Language.Eng:
                    this.armoredCovers.str_name = "Armored covers"; //Армоколпак
                    this.btr.str_name = "BTR-70"; //БТР-70
                    this.btrVPK.str_name = "BTR MIC-7829"; //БТР ВПК-7829
                    this.checkPoint.str_name = "Checkpoint"; //Блок-пост
                    this.mi24.str_name = "Helicopter MI-24"; //Вертолет
                    this.soldier.str_name = "Soldier"; //Солдат
                    this.t14Armata.str_name = "Tank Armata"; //Танк Т-14 Армата
                    this.t90.str_name = "Tank T-90"; //Танк Т-90
                    this.tos.str_name = "TOS-1A"; //ТОС-1A
                    this.commandCenter.str_name = "Command post"; //КП
                break; 
            }
        }
    }

    /// <summary>
    /// Combines both unit lists with the captions used for the stat fields.
    /// </summary>
    public class AllUnits
    {
        /// <summary>
        /// Each AllUnits gets fresh Attackers and Defenders, which read the language at the same
        /// moment as this constructor, so unit names and captions agree.
        /// </summary>
        public Attackers attackers = new Attackers();
        public Defenders defenders = new Defenders();

        public string health = string.Empty;
        public string armor = string.Empty;
        public string range = string.Empty;
        public string damage = string.Empty;
        public string damagePerSecond = string.Empty;
        public string pointForFirepoint = string.Empty;
        public string reset = string.Empty;
        
        /// <summary>
        /// Built when the type is first used. Nothing here rebuilds it, so it keeps the language
        /// current at that moment.
        /// </summary>
        private static AllUnits _instance = new AllUnits();
        public static AllUnits Instance
        { get { return _instance; } }
        
        public AllUnits()
        {
            // A language other than Rus or Eng leaves all seven captions empty.
            switch (GameLanguage.Instance.CurentLanguage)
            {
                case GameLanguage.Language.Rus:
                    this.health = "Здоровье";
                    this.armor = "Броня";
                    this.range = "Дальность";
                    this.damage = "Урон";
                    // Caption for the rate-of-fire value; both language texts read as rounds per
                    // minute.
                    this.damagePerSecond = "выстр./мин.";
                    this.pointForFirepoint = "Место для оборудования огневой точки";
                    this.reset = "СБРОСИТЬ";
                    break;
                case GameLanguage.Language.Eng:
                    this.health = "Health";
                    this.armor = "Armor";
                    this.range = "Range";
                    this.damage = "Damage";
                    this.damagePerSecond = "rds./min.";
                    this.pointForFirepoint = "Place the point of the fire equipment";
                    this.reset = "RESET";
                    break;
            }
        }
    }
}
