using System;
using UnityEngine;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
public class FileController : MonoBehaviour
{
    /// <summary>
    /// Only lets types of the save data's own assembly and of mscorlib be read back,
    /// delegates excluded.
    /// </summary>
    private sealed class SaveDataBinder : SerializationBinder
    {
        private readonly Assembly allowedAssembly;

        public SaveDataBinder(Assembly allowedAssembly)
        {
            this.allowedAssembly = allowedAssembly;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            if (typeName.StartsWith("System.DelegateSerializationHolder"))
            {
                throw new SerializationException("Type not allowed: " + typeName);
            }

            Type type = Type.GetType(typeName + ", " + assemblyName, false);
            if (type == null)
            {
                throw new SerializationException("Unknown type: " + typeName);
            }

            if (type.Assembly != allowedAssembly && type.Assembly != typeof(object).Assembly)
            {
                throw new SerializationException("Type not allowed: " + typeName);
            }

            if (typeof(Delegate).IsAssignableFrom(type))
            {
                throw new SerializationException("Type not allowed: " + typeName);
            }

            return type;
        }
    }

    /// <summary>
    /// Save the specified serializable object under prefKey.
    /// </summary>
    /// <returns>True when the data was stored.</returns>
    /// <param name="prefKey">Pref key.</param>
    /// <param name="serializableObject">Serializable object.</param>
    public static bool Save<T>(string prefKey,T serializableObject)
    {
        MemoryStream stream = new MemoryStream();

        BinaryFormatter bf = new BinaryFormatter();
        bf.Serialize(stream, serializableObject);

        string dataStr = Convert.ToBase64String(stream.ToArray());

        try
        {
            PlayerPrefs.SetString(prefKey, dataStr);
        }
        catch (PlayerPrefsException)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Load the object stored under prefKey.
    /// </summary>
    /// <returns>The loaded object, or the default value when nothing is stored.</returns>
    /// <param name="prefKey">Pref key.</param>
    public static T Load<T>(string prefKey)
    {
        if (!PlayerPrefs.HasKey(prefKey))
        {
            return default(T);
        }

        BinaryFormatter bf = new BinaryFormatter();
        bf.Binder = new SaveDataBinder(typeof(T).Assembly);
        string dataString = PlayerPrefs.GetString(prefKey);
        MemoryStream stream = new MemoryStream(Convert.FromBase64String(dataString));
        T serializableObject = (T)bf.Deserialize(stream);

        return serializableObject;
    }

    public bool save(SaveData data) {
        bool saved = Save<SaveData>("AppSave", data);

        PlayerPrefs.Save();
        return saved;
    }


    public SaveData load() {
        SaveData data = Load<SaveData>("AppSave");
        if (data != null) {
            return data;
        }

        return null;
    }
}
