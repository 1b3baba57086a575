/*
 * Static helpers that split comma- or semicolon-separated text into numbers or strings, format
 * numbers for display, and join or de-duplicate string lists. The parsers treat bad input
 * differently. ParseIntArray and ParseIntArrayFirst return null, ParseIntList logs the error and
 * keeps what it parsed so far, and ParseNumberArray lets the exception escape.
 */
using System;
using System.Collections.Generic;


    public class StringUtils{

        public StringUtils()
        {
        }

        /// <summary>
        /// 格式化金钱(每三位加,号)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string FormatMoney(Int64 value)
        {
            // In a culture that groups with commas, 1234567 gives "1,234,567" and 0 gives "0".
            return string.Format("{0:#,0}", value);
        }

		/// <summary>
		/// 	将字符串格式转成Int数组
		/// 	例如:1,2,3 分割成 int[3]{1 2 3}
		/// </summary>
		/// <returns>The int array.</returns>
		/// <param name="text">Text.</param>
		public static int[] ParseIntArray(string text)
		{
			try
			{
				if(string.IsNullOrEmpty(text))
				{
					// Null or empty text returns null, not an empty array.
					return null;
				}

				string[] tempStrArr = text.Split(',');
				int[]  arrayInt=new int[tempStrArr.Length];
					for(int i=0;i<tempStrArr.Length;i++)
				{
					// Any piece that is not an integer, such as the empty piece in "1,,3", makes
					// the whole result null.
					arrayInt[i]=int.Parse(tempStrArr[i]);
				}
				return arrayInt;
			}
			catch(Exception)
			{
                return null;
			}
		}
        

        /// <summary>
        /// 	将字符串格式转成Int数组
        ///     提取出每一组的第一个数据
        /// 	例如:(1,2);(3,4) 提取成 int[2]{1 3}
        /// </summary>
        /// <returns>The int array.</returns>
        /// <param name="text">Text.</param>
        public static int[] ParseIntArrayFirst(string text)
        {
            try
            {
                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }

                string[] tempStrArr = text.Split(';');
                int[] arrayInt = new int[tempStrArr.Length];
                for (int i = 0; i < tempStrArr.Length; i++)
                {
                    // Each group must have one character before the number and must contain a
                    // comma: in "(12,5)" the comma is at 3, so Substring(1, 2) gives "12". A group
                    // without a comma makes the whole result null.
                    int firstIndex=tempStrArr[i].IndexOf(",");
                    string tempStr = tempStrArr[i].Substring(1, firstIndex-1);
                    arrayInt[i] = int.Parse(tempStr);
                }
                return arrayInt;
            }
            catch (Exception )
            {
                return null;
            }
        }


        /// <summary>
		/// 	将字符串格式转成数字数组
		/// 	例如:1,2,3 分割成 double[3]{1 2 3}
		/// </summary>
		/// <returns>The number array.</returns>
		/// <param name="text">Text.</param>
		public static double[] ParseNumberArray(string text)
        {
                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }

                string[] tempStrArr = text.Split(',');
			
                double[] coonArray = new double[tempStrArr.Length];
                for (int i = 0; i < tempStrArr.Length; i++)
                {
                    // Unlike ParseIntArray there is no catch here, so a bad piece throws a
                    // FormatException to the caller.
                    coonArray[i] = double.Parse(tempStrArr[i]);
                }

                return coonArray;
        }


        /// <summary>
        /// Parses the string.
        /// </summary>
        /// <returns>The string.</returns>
        /// <param name="text">Text.</param>
        public static string[] ParseString(string text)
        {
            // Empty pieces are kept, so "{1,2}" gives "", "1", "2", "".
            return text.Split(',', '{','}');
        }


        /// <summary>
		/// 格式化整形数组--格式化成字符串
		/// </summary>
		/// <returns>The formatted string.</returns>
		/// <param name="intArray">Int array.</param>
        public static string FormatIntArray(int[] intArray)
        {
            // Example: {1, 2, 3} gives "1,2,3"; an empty array gives an empty string.
            String[] stringArray=new String[intArray.Length];
            for (int index=0; index<stringArray.Length;index++)
            {
                stringArray[index] = intArray[index].ToString();
            }
            return String.Join(",", stringArray);
        }

        /// <summary>
        /// 格式化小数显示--去掉末尾多余的0和小数点
        /// </summary>
        /// <returns>The formatted string.</returns>
        /// <param name="val">Value.</param>
        public static string FormatDoubleDisplay(double val)
        {
            // Rounds to two decimals, then strips up to two trailing zeros and a bare point: 1.50
            // gives "1.5", 2.00 gives "2", and 1.234 gives "1.23".
            string s = val.ToString("0.00");
            if(s[s.Length -1] == '0')
            {
                s = s.Substring(0, s.Length - 1);
            }
            if (s[s.Length - 1] == '0')
            {
                s = s.Substring(0, s.Length - 1);
            }
            if (s[s.Length - 1] == '.')
            {
                s = s.Substring(0, s.Length - 1);
            }
            return s;
        }

        /// <summary>
        /// 移除list中重复的元素，并且保证顺序
        /// </summary>
        /// <param name="list"></param>
        /// <param name="isContainNullEmpty">是否包含string.Empty元素</param>
        /// <returns></returns>
        public static List<string> UnitqueList(List<string> list,bool isContainNullEmpty=false)
        {
            Dictionary<string,string>stringList=new Dictionary<string,string>();
            foreach (string itemString in list)
            {
                // Null entries are always dropped, which also keeps them out of the dictionary,
                // where a null key would throw; empty strings are dropped unless
                // isContainNullEmpty is true.
                if ((itemString==null)||((isContainNullEmpty==false)&&(string.IsNullOrEmpty(itemString))))
                {
                    continue;
                }

				//顺序不能取相反 某些关卡会依赖此顺序 e.g. 01_305
                stringList[itemString] = itemString;
            }
            return new List<string>(stringList.Keys);
        }



        /// <summary>
        /// 解析字符串
        /// </summary>
        /// <param name="text">输入字符串</param>
        /// <param name="isUnique">返回结果是否需要去重</param>
        /// <returns></returns>
        public static List<int> ParseIntList(string text,bool isUnique=false)
        {
            List<int> resultValue=new List<int>();
            try
            {
                if (!string.IsNullOrEmpty(text))
                {
                    string[] tempStrArr = text.Split(',');

                    for (int i = 0; i < tempStrArr.Length; i++)
                    {
                        // If a piece fails to parse, the error is logged and the values read
                        // before it are returned, e.g. "1,x,3" gives {1}.
                        int intVal = int.Parse(tempStrArr[i]);
                        // Contains scans the whole list for each piece; the first occurrence of
                        // each value is the one kept.
                        if(isUnique&&resultValue.Contains(intVal))
                        {
                            continue;
                        }
                        resultValue.Add(intVal);
                    }
                }
            }
            catch (Exception e)
            {
				Debuger.LogError(e);
            }
            return resultValue;
        }

        public static string ParseListToString(List<string> resNameList)
        {
            string resultString=String.Empty;
            if (resNameList!=null&&resNameList.Count>0)
            {
                foreach(string iteamString in resNameList)
                {
                    // The separator is added only once the result is non-empty, so a leading empty
                    // item adds no comma: {"", "a"} gives "a", while {"a", "", "b"} gives "a,,b".
                    if (!String.IsNullOrEmpty(resultString))
                    {
                        resultString += ',';
                    }
                    resultString += iteamString;
                }

            }
            return resultString;
        }
    }
