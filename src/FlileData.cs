/*
 * Keeps a saved copy of the Data text resource in Application.persistentDataPath and serves its
 * rows by id. The first GetInstance call copies the resource into Data.txt when the file is
 * missing, then parses the file into the zidian dictionary. LoadData reads from that dictionary,
 * and WriteDate rewrites one row on disk and then rebuilds the dictionary from the file. Rows are
 * '|'-separated, with the id in field 0 and the two stored numbers in fields 2 and 4.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;


public class FlileData
{
    private static FlileData _instance;

    public static FlileData GetInstance()
    {
        if (_instance == null)
        {
            _instance = new FlileData();
            // InItData runs inside the first GetInstance call, so callers get a dictionary that is
            // already loaded.
            _instance.InItData();
        }
        return _instance;
    }

    string flile_Name = "Data.txt";

    //Data.txt的字典,  
    //zidian中的字符串为PID  
    Dictionary<string, DataValue> zidian = new Dictionary<string, DataValue>();

    TextAsset basicInformation;
    public int startCreat=0;


    string path00 = Application.persistentDataPath; //设置保存文件目录



    private void InItData()
    {



        //基础数据填充
        basicInformation = (TextAsset)Resources.Load("Data");


        // When the file exists, its contents win over the resource, so changes to the resource do
        // not reach an existing save.
        if (!File.Exists(path00 + "//" + (flile_Name)))   //当游戏第一次开始，必定不存在，文件，    
        {
            //文件创建
            CreateFile(path00, flile_Name, basicInformation.text);

            //文件读取
            ReadFiles();
        }
        else
        {
            //文件读取
            ReadFiles();

        }
    }

    //文件创建
    void CreateFile(string path, string name, string info)
    {
        //文件流信息  
        StreamWriter sw;
        FileInfo t = new FileInfo(path + "//" + name);
        if (!t.Exists)
        {
            //如果此文件不存在则创建  
            sw = t.CreateText();
        }
        else
        {
            //如果此文件存在则打开  
            sw = t.AppendText();
        }
        //以行的形式写入信息      
        sw.WriteLine(info);
        //关闭流  
        sw.Close();
        //销毁流  
        sw.Dispose();

    }

    //文件读取
    void ReadFiles()
    {
        
        string[] lines = System.IO.File.ReadAllLines(path00 + "//" + (flile_Name));


        foreach (var each in lines)
        {
            string[] kakur = each.Split('|');

            // A row whose id is "1000" is skipped. The first empty id ends the whole read, so rows
            // after a blank line never load.
            if (kakur[0] == "1000")
            {

                continue;
            }
            if (kakur[0] == string.Empty)
            {               
                return;
            }
            DataValue datalinshi;
            datalinshi = new DataValue();
            datalinshi.id = kakur[0];
            // Fields 2 and 4 must be integers and each id must be unique: int.Parse throws on
            // other text and Dictionary.Add throws on a repeated id.
            datalinshi.num1 = int.Parse(kakur[2]);
            datalinshi.num2 = int.Parse(kakur[4]);

            zidian.Add(datalinshi.id, datalinshi);


        }


        return;

    }

    //数据加载
    public DataValue LoadData(string _ID)
    {

        DataValue lingshi;



        // For an unknown id, TryGetValue leaves lingshi at the default DataValue, and that is what
        // the caller gets.
        zidian.TryGetValue(_ID, out lingshi);
        return lingshi;
    }

    //数据写入
    public void WriteDate(string _ID, bool _isOne, int _change)
    {

        DataValue dataLinshi = LoadData(_ID);
        // The row is addressed by position: id "1001" maps to lines[1], so the row for id 1000+n
        // must sit on line n of the file.
        int ID = int.Parse(_ID) - 1000;


        string[] lines = System.IO.File.ReadAllLines(path00 + "//" + (flile_Name));

        if (_isOne)
        {
            dataLinshi.num1 = _change;
        }
        else
        {

            dataLinshi.num2 = _change;
        }

        foreach (var each in lines)
        {
            string[] kakushi = each.Split('|');
            if (kakushi[0] == "1000")
            {

                continue;
            }
            // Reaching an empty id before the match returns without writing the file or reloading
            // zidian.
            if (kakushi[0] == string.Empty)
            {
                return;
            }
            if (kakushi[0] == dataLinshi.id)
            {
                // Fields 1 and 3 are kept from the file, field 2 takes num1 and field 4 takes
                // num2.
                lines[ID] = kakushi[0] + "|" + kakushi[1] + "|" + dataLinshi.num1 + "|" + kakushi[3] + "|" + dataLinshi.num2;
                break;
            }






        }

        System.IO.File.WriteAllLines(path00 + "//" + (flile_Name), lines);

        zidian.Clear();
        ReadFiles();
    }
    public void InItDataFile()
    {
        zidian.Clear();
        InItData();
    }


    public void DeleteFile()
    {
        // Deletes the save file and all PlayerPrefs but leaves zidian filled. InItDataFile
        // recreates the file from the resource and reloads it.
        File.Delete(path00 + "//" + (flile_Name));
        PlayerPrefs.DeleteAll();
        
    }




}
