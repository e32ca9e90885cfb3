/*
 * Holds a lookup table that says, for each letter of the Persian alphabet plus the space
 * character, whether it joins to the letter written after it. Constructing a characterPointer
 * fills the shared static list once. The static getCharacterConnectableStatus then scans that list
 * by exact string match. A lookup made before any instance exists finds an empty list and returns
 * false for every name, so an instance must be constructed first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class characterPointer
{

    /// <summary>
    /// Only the first constructed object is stored here, and its non-null value is what stops later
    /// constructions from refilling the list.
    /// </summary>
    public static characterPointer Instance = null; //Static instance of characterPointer which allows it to be accessed by any other script.
    /// <summary>
    /// One table row: a single-letter string and whether that letter connects forward.
    /// </summary>
    public class IsConnectable
    {

        public string name;
        public bool isConnectable = false;
    }
    /// <summary>
    /// Static, so every caller shares one table no matter which instance built it; rows are
    /// appended in alphabet order.
    /// </summary>
    public static List<IsConnectable> myCaracterList = new List<IsConnectable> { };

    /// <summary>
    /// Fills the table only when no instance has been recorded yet. Because Instance is public,
    /// setting it back to null and constructing again appends a second copy of every row. Lookups
    /// would still return the first match, so their results would not change.
    /// </summary>
    public characterPointer()
    {

        if (Instance == null)
        {
            Instance = this;
            // Rows marked false are the letters that never join to a following letter: alef here,
            // and further down dal, zal, re, ze, zhe and vav.
            IsConnectable con_alef = new IsConnectable();
            con_alef.name = "ا";
            con_alef.isConnectable = false;
            myCaracterList.Add(con_alef);

            IsConnectable con_be = new IsConnectable();
            con_be.name = "ب";
            con_be.isConnectable = true;
            myCaracterList.Add(con_be);

            IsConnectable con_pe = new IsConnectable();
            con_pe.name = "پ";
            con_pe.isConnectable = true;
            myCaracterList.Add(con_pe);

            IsConnectable con_te = new IsConnectable();
            con_te.name = "ت";
            con_te.isConnectable = true;
            myCaracterList.Add(con_te);

            IsConnectable con_s = new IsConnectable();
            con_s.name = "ث";
            con_s.isConnectable = true;
            myCaracterList.Add(con_s);

            IsConnectable con_j = new IsConnectable();
            con_j.name = "ج";
            con_j.isConnectable = true;
            myCaracterList.Add(con_j);

            IsConnectable con_ch = new IsConnectable();
            con_ch.name = "چ";
            con_ch.isConnectable = true;
            myCaracterList.Add(con_ch);

            IsConnectable con_h = new IsConnectable();
            con_h.name = "ح";
            con_h.isConnectable = true;
            myCaracterList.Add(con_h);

            IsConnectable con_kh = new IsConnectable();
            con_kh.name = "خ";
            con_kh.isConnectable = true;
            myCaracterList.Add(con_kh);

            // Dal starts the run of non-joining letters, which continues through zhe.
            IsConnectable con_dal = new IsConnectable();
            con_dal.name = "د";
            con_dal.isConnectable = false;
            myCaracterList.Add(con_dal);

            IsConnectable con_zal = new IsConnectable();
            con_zal.name = "ذ";
            con_zal.isConnectable = false;
            myCaracterList.Add(con_zal);

            IsConnectable con_re = new IsConnectable();
            con_re.name = "ر";
            con_re.isConnectable = false;
            myCaracterList.Add(con_re);
            IsConnectable con_z = new IsConnectable();
            con_z.name = "ز";
            con_z.isConnectable = false;
            myCaracterList.Add(con_z);

            IsConnectable con_zi = new IsConnectable();
            con_zi.name = "ژ";
            con_zi.isConnectable = false;
            myCaracterList.Add(con_zi);

            // Sin resumes the joining letters, and every row from here to ye is true except vav.
            IsConnectable con_s1 = new IsConnectable();
            con_s1.name = "س";
            con_s1.isConnectable = true;
            myCaracterList.Add(con_s1);

            IsConnectable con_sh = new IsConnectable();
            con_sh.name = "ش";
            con_sh.isConnectable = true;
            myCaracterList.Add(con_sh);

            IsConnectable con_s2 = new IsConnectable();
            con_s2.name = "ص";
            con_s2.isConnectable = true;
            myCaracterList.Add(con_s2);

            IsConnectable con_de = new IsConnectable();
            con_de.name = "ض";
            con_de.isConnectable = true;
            myCaracterList.Add(con_de);

            IsConnectable con_te1 = new IsConnectable();
            con_te1.name = "ط";
            con_te1.isConnectable = true;
            myCaracterList.Add(con_te1);

            IsConnectable con_ze = new IsConnectable();
            con_ze.name = "ظ";
            con_ze.isConnectable = true;
            myCaracterList.Add(con_ze);

            IsConnectable con_a = new IsConnectable();
            con_a.name = "ع";
            con_a.isConnectable = true;
            myCaracterList.Add(con_a);

            IsConnectable con_gh = new IsConnectable();
            con_gh.name = "غ";
            con_gh.isConnectable = true;
            myCaracterList.Add(con_gh);

            IsConnectable con_f = new IsConnectable();
            con_f.name = "ف";
            con_f.isConnectable = true;
            myCaracterList.Add(con_f);

            IsConnectable con_q = new IsConnectable();
            con_q.name = "ق";
            con_q.isConnectable = true;
            myCaracterList.Add(con_q);

            IsConnectable con_k = new IsConnectable();
            con_k.name = "ک";
            con_k.isConnectable = true;
            myCaracterList.Add(con_k);

            IsConnectable con_g = new IsConnectable();
            con_g.name = "گ";
            con_g.isConnectable = true;
            myCaracterList.Add(con_g);

            IsConnectable con_l = new IsConnectable();
            con_l.name = "ل";
            con_l.isConnectable = true;
            myCaracterList.Add(con_l);

            IsConnectable con_m = new IsConnectable();
            con_m.name = "م";
            con_m.isConnectable = true;
            myCaracterList.Add(con_m);

            IsConnectable con_n = new IsConnectable();
            con_n.name = "ن";
            con_n.isConnectable = true;
            myCaracterList.Add(con_n);

            IsConnectable con_wav2 = new IsConnectable();
            con_wav2.name = "و";
            con_wav2.isConnectable = false;
            myCaracterList.Add(con_wav2);

            IsConnectable con_he = new IsConnectable();
            con_he.name = "ه";
            con_he.isConnectable = true;
            myCaracterList.Add(con_he);

            IsConnectable con_ye1 = new IsConnectable();
            con_ye1.name = "ی";
            con_ye1.isConnectable = true;
            myCaracterList.Add(con_ye1);


            // Space is listed as non-connecting, so a gap between words breaks any join. A
            // character missing from the table, such as an underscore, also reads as false, but
            // through the fallback below.
            IsConnectable con_space = new IsConnectable();
            con_space.name = " ";
            con_space.isConnectable = false;
            myCaracterList.Add(con_space);




        }
    }

    /// <summary>
    /// Linear scan over the shared table that returns the flag of the first row whose name equals
    /// the argument exactly, e.g. "ب" returns true and "ر" returns false. Multi-character strings
    /// match nothing.
    /// </summary>
    public static bool getCharacterConnectableStatus(string name)
    {
        foreach (IsConnectable item in myCaracterList)
        {
            // A null name throws here, because Equals is called on the argument, unless the table
            // is still empty.
            if (name.Equals(item.name)) {
                return item.isConnectable;
            }
        }
        // Reached for unknown names and whenever the table has not been filled yet.
        return false;
    }
    

}
