/*
 * Decodes raw byte buffers into the properties of the shared Ajuste object, for the interface flag
 * word, the three secondary dash item lists and the CAN settings block. Packed flag words become
 * bit arrays through BitMisc.ToReverseBitArray; single bits are copied to booleans, and groups of
 * two or three bits are packed into small integers that Extensions.TryParseEnum turns into enum
 * values. Block readers walk one buffer with a bufferIdx passed by ref and cut it into fixed-size
 * slices for the per-field SetData methods, so the order of those calls is the byte layout. Every
 * method writes straight into Ajuste and returns nothing, and the size checks in the flag and
 * bit-vector readers throw InvalidOperationException before that reader assigns anything.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
  /// <summary>
  /// Ajuste Converter for Firmware Version 1.80.x
  /// </summary>
  public partial class Converter_180 : IConverter {

    #region - Properties -

    #endregion - Properties -

    #region - Interface -

    /// <summary>
    /// Determina as propriedades de "InterfaceFlags".
    /// </summary>
    private void InterfaceFlags_SetData(ByteArray buffer) {
      // Indexes used below are positions in the bit array as BitMisc.ToReverseBitArray lays it
      // out, and the ID_04 bit numbers in the trailing comments follow the same positions.
      var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

      // Only indexes up to 22 are read, but the whole 32-bit word is required, so shorter input is
      // rejected before any interface flag changes.
      if(flags.Count < 32)
        throw new InvalidOperationException("Buffer de tamanho inválido.");

      // The one-byte array receives the packed bits so they can be cast to an int for the enum
      // conversion.
      var buzz = new byte[1];
      // BitArray.CopyTo puts element 0 in the least significant bit, so flags[1] becomes bit 0 and
      // flags[0] bit 1: flags[0] set and flags[1] clear gives 2, and both set give 3.
      var buzzBits = new BitArray(new bool[] { flags.Get(1), flags.Get(0) });
      buzzBits.CopyTo(buzz, 0);
      // TryParseEnum receives the numeric value together with the property's current BuzzerMode;
      // every enum field in this file is converted with this same call shape.
      Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum((int)buzz[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);

      // Bits 2 and 3 are not assigned by this method; the single-bit fields from here on map one
      // index to one boolean property.
      Ajuste.Interface.InterfaceFlags.WizardExec = flags[4];            // ID_04-InterfaceFlags.Bit04 - Flag de execução do wizard e TPS Cal;
      Ajuste.Interface.InterfaceFlags.TpsCalExec = flags[5];            // ID_04-InterfaceFlags.Bit05 - Flag de execução do wizard e TPS Cal;
      Ajuste.Interface.InterfaceFlags.Demo_EN = flags[6];               // ID_04-InterfaceFlags.Bit06 - Recurso de demonstração;
      Ajuste.Interface.InterfaceFlags.FuelType_Undefined = flags[7];    // ID_04-InterfaceFlags.Bit07 - Fuel Type não determinado;
      Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = flags[8];     // ID_04-InterfaceFlags.Bit08 - Injector Flow não determinado;

      // Three-bit backlight field over bits 9 to 11, packed the same way as the buzzer field.
      var bkLight = new byte[1];
      // flags[11] is the low bit and flags[9] the high bit, so only flags[9] set gives 4, and
      // flags[10] with flags[11] set gives 3, for a range of 0 to 7.
      var bkLightBits = new BitArray(new bool[] { flags.Get(11), flags.Get(10), flags.Get(9) });
      bkLightBits.CopyTo(bkLight, 0);
      Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.TryParseEnum((int)bkLight[0], Ajuste.Interface.InterfaceFlags.BackLightMode);

      Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = flags[12];  // ID_04-InterfaceFlags.Bit12 - Inverte o comportamento da chave Noite/Dia;
      Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = flags[13];   // ID_04-InterfaceFlags.Bit13 - Inverte o comportamento da chave Dashect;

      // Drag game mode comes from bits 14 to 16 through BitMisc.BitsToInt instead of
      // BitArray.CopyTo; the bit weights are those BitsToInt gives to the array order 16, 15, 14.
      Ajuste.Interface.InterfaceFlags.DragGame_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { flags[16], flags[15], flags[14] }), Ajuste.Interface.InterfaceFlags.DragGame_Mode);

      Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = flags[17];   // ID_04-InterfaceFlags.Bit17 - Tela 1 Principal em duplo pressionamento;
      Ajuste.Interface.InterfaceFlags.Dash_MainBar = flags[18];       // ID_04-InterfaceFlags.Bit18 - Barra de topo nas telas do Dash;

      Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge = flags[19];    // ID_04-InterfaceFlags.Bit19 - Tela em modo Recharge (Dash);
      // Kept as a plain int from bits 20 and 21, with no TryParseEnum step, so whatever BitsToInt
      // returns for the two bits is stored as is.
      Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx = BitMisc.BitsToInt(new bool[] { flags[21], flags[20] });  // ID_04-InterfaceFlags.Bit20 - Tela em modo Recharge (Index);
      // Bit 22 is the last one read; bits 23 to 31 of the checked word are not assigned here.
      Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge = flags[22];    // ID_04-InterfaceFlags.Bit22 - Dash em modo Lock durante o carregamento de telas com dados dinâmicos;
    }

    #region - DashSecondary -

    /// <summary>
    /// Fills DashItems_Secondary_1 in array order from consecutive fixed-size records; the array
    /// length, not the buffer length, sets how many records are read, so with SIZE_BYTES = S the
    /// buffer needs Length × S bytes and item i starts at offset i × S.
    /// </summary>
    private void DashSecondary_1_SetData(ByteArray buffer) {
      try {
        // Cursor into the buffer, shared by every slice taken in the loop.
        var bufferIdx = 0;

        // Each call takes SIZE_BYTES bytes starting at bufferIdx and moves bufferIdx past them
        // through the ref, and DashItem_SetData decodes that slice into the existing item object.
        for(var i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
          DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));

      } catch(Exception ex) {
        throw ex;
      }
    }

    /// <summary>
    /// Same record layout and cursor handling as DashSecondary_1_SetData, writing into
    /// DashItems_Secondary_2.
    /// </summary>
    private void DashSecondary_2_SetData(ByteArray buffer) {
      try {
        var bufferIdx = 0;

        for(var i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
          DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));

      } catch(Exception ex) {
        throw ex;
      }
    }

    /// <summary>
    /// Same record layout and cursor handling as DashSecondary_1_SetData, writing into
    /// DashItems_Secondary_3.
    /// </summary>
    private void DashSecondary_3_SetData(ByteArray buffer) {
      try {
        var bufferIdx = 0;

        for(var i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
          DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));

      } catch(Exception ex) {
        throw ex;
      }
    }

    #endregion - DashSecondary -

    #endregion - Interface -

    #region - CanSettings -

    /// <summary>
    /// Splits the ID_13 CAN settings block at fixed offsets and passes each slice to its decoder;
    /// because the call order is the byte layout, inserting, removing or resizing one step shifts
    /// every later field. Traced through the sizes: flags at 0, alarm flags at 2, data ID enables
    /// at 4, EGT8 A at 132, EGT8 B at 148, keypad 8 at 164, GMLan at 180, OEM vehicle at 308,
    /// keypad 4 at 310, keypad 5 at 318, keypad 8M at 328, EGT4 A to D at 344, 352, 360 and 368,
    /// baud rates at 376 and 378, 380 bytes in all.
    /// </summary>
    private void CanSettingsSetData(ByteArray buffer) {
      try {

        // bufferIdx is the single cursor for every slice and ushort read below, and no step resets
        // it.
        var bufferIdx = 0;
        // Each step writes into Ajuste.CanConfig as soon as it runs, so if a later step throws,
        // fields decoded by earlier steps keep their new values.
        CanFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));           // ID_13-CanSettings.CanFlags;
        CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));      // ID_13-CanSettings.CanAlarmFlags;
        // The 128 bytes give 1024 bits to the bit-vector decoder, which checks that count against
        // CanSettings.CANDATAID_EN_SIZE.
        CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 128));        // ID_13-CanSettings.CanDataID_EN;
        CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));// ID_13-CanSettings.CanEgt_A_Channels;
        CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));// ID_13-CanSettings.CanEgt_B_Channels;
        CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));// ID_13-CanSettings.CanKeyPad_8_Channels;
        // Same 128-byte size as the data ID enable vector, handed to a decoder with the same
        // structure.
        CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 128));              // ID_13-CanSettings.CanGMLan_EN;

        // Read inline rather than through a helper: ToUShort takes the value at bufferIdx and
        // advances the cursor, so this field sits between the GMLan vector and the 4-channel
        // keypad.
        Ajuste.CanConfig.CanOemVehicle = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanOemVehicle); // ID_13-CanSettings.CanOEM_Vehicle

        CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));// ID_13-CanSettings.CanKeyPad_4_Channels;
        // Ten bytes match the five two-byte channels of this keypad, unlike the 8- and 16-byte
        // slices used for the four- and eight-channel groups.
        CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 10));// ID_13-CanSettings.CanKeyPad_5_Channels;
        CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));// ID_13-CanSettings.CanKeyPad_8M_Channels;
        // The four EGT4 groups follow back to back, each with four two-byte channels.
        CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8)); // ID_13-CanSettings.CanEgt4_A_Channels;
        CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8)); // ID_13-CanSettings.CanEgt4_B_Channels;
        CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8)); // ID_13-CanSettings.CanEgt4_C_Channels;
        CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8)); // ID_13-CanSettings.CanEgt4_D_Channels;

        // The two baud rates are the last four bytes of the block, read with the same inline
        // ushort pattern as the OEM vehicle field.
        Ajuste.CanConfig.CAN_A_EV_Baudrate = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CAN_A_EV_Baudrate); // ID_13-CanSettings.CAN_A_EV_Baudrate
        Ajuste.CanConfig.CAN_B_EV_Baudrate = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CAN_B_EV_Baudrate); // ID_13-CanSettings.CAN_B_EV_Baudrate

      } catch(Exception ex) {
        throw ex;
      }
    }

    /// <summary>
    /// Decodes the 16-bit CanFlags word: bits 1 to 4 and 9 to 12 are single booleans, and bits 5 to
    /// 7 and 13 to 15 are three-bit mode fields; the CAN_A half repeats the CAN_B layout shifted by
    /// 8, and bits 0 and 8 are not assigned.
    /// </summary>
    private void CanFlags_SetData(ByteArray buffer) {
      // Uses the same reversed bit order as the interface flags, so index n matches the Bit
      // numbers in the trailing comments.
      var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

      // Input that yields fewer than 16 bits is rejected before any CanFlags property is written.
      if(flags.Count < 16)
        throw new InvalidOperationException("Buffer de tamanho inválido.");

      Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN = flags[1];       // ID_13-CanSettings.CanFlags.Bit01 - CAN_B Enable EV Broadcast;
      Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = flags[2];      // ID_13-CanSettings.CanFlags.Bit02 - CAN_B Enable Broadcast Simple;
      Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = flags[3];          // ID_13-CanSettings.CanFlags.Bit03 - CAN_B Enable Broadcast;
      Ajuste.CanConfig.CanFlags.CAN_B_EN = flags[4];                    // ID_13-CanSettings.CanFlags.Bit04 - CAN_B Enable;

      var canBMode = new byte[1];
      // flags[7] becomes the low bit and flags[5] the high bit, so flags[5] and flags[7] set with
      // flags[6] clear give 5.
      var canBModeBits = new BitArray(new bool[] { flags.Get(7), flags.Get(6), flags.Get(5) });
      canBModeBits.CopyTo(canBMode, 0);
      Ajuste.CanConfig.CanFlags.CAN_B_Mode = Extensions.TryParseEnum((int)canBMode[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);

      Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN = flags[9];       // ID_13-CanSettings.CanFlags.Bit09 - CAN_A Enable EV Broadcast;
      Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = flags[10];     // ID_13-CanSettings.CanFlags.Bit10 - CAN_A Enable Broadcast Simple;
      Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = flags[11];         // ID_13-CanSettings.CanFlags.Bit11 - CAN_A Enable Broadcast;
      Ajuste.CanConfig.CanFlags.CAN_A_EN = flags[12];                   // ID_13-CanSettings.CanFlags.Bit12 - CAN_A Enable;

      var canAMode = new byte[1];
      // Same three-bit packing as CAN_B_Mode shifted by 8: flags[15] is the low bit and flags[13]
      // the high bit, so only flags[14] set gives 2.
      var canAModeBits = new BitArray(new bool[] { flags.Get(15), flags.Get(14), flags.Get(13) });
      canAModeBits.CopyTo(canAMode, 0);
      Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum((int)canAMode[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
    }

    /// <summary>
    /// Copies the data ID enable bit vector into CanDataID_EN. Unlike the flag words it uses the
    /// plain BitArray(byte[]) constructor, which puts bit 0 of byte 0 at index 0, so a first byte
    /// of 0x01 enables index 0 and a second byte of 0x01 enables index 8.
    /// </summary>
    private void CanDataID_EN_SetData(ByteArray buffer) {
      var can_en = new BitArray(buffer.ToArray());

      // The check only rejects short input; a longer buffer passes and the loop then copies every
      // bit it holds.
      if(can_en.Count < CanSettings.CANDATAID_EN_SIZE)
        throw new InvalidOperationException("Buffer de tamanho inválido.");

      // The loop bound is the bit count of the input, not the constant, so the target must hold 8
      // entries per input byte, 1024 for the 128-byte slice that CanSettingsSetData passes.
      for(var j = 0; j < can_en.Count; j++) {
        Ajuste.CanConfig.CanDataID_EN[j] = can_en[j];
      }
    }

    /// <summary>
    /// Same decoding as CanDataID_EN_SetData, writing into CanGMLan_EN, with the size checked
    /// against the same CANDATAID_EN_SIZE constant; the caller passes 128 bytes here too.
    /// </summary>
    private void CanGMLan_EN_SetData(ByteArray buffer) {
      var can_en = new BitArray(buffer.ToArray());

      if(can_en.Count < CanSettings.CANDATAID_EN_SIZE)
        throw new InvalidOperationException("Buffer de tamanho inválido.");

      for(var j = 0; j < can_en.Count; j++) {
        Ajuste.CanConfig.CanGMLan_EN[j] = can_en[j];
      }
    }

    /// <summary>
    /// Only bits 0 to 4 of the 16-bit alarm word are assigned, but the check still rejects any
    /// input that yields fewer than 16 bits before any alarm flag changes.
    /// </summary>
    private void CanAlarmFlags_SetData(ByteArray buffer) {
      var flags = BitMisc.ToReverseBitArray(buffer.ToArray());

      if(flags.Count < 16)
        throw new InvalidOperationException("Buffer de tamanho inválido.");

      Ajuste.CanConfig.CanAlarmFlags.BoostController2 = flags[0];       // ID_13-CanAlarmFlags.Bit00 - Flag de alarme do Boost Control;
      Ajuste.CanConfig.CanAlarmFlags.GearController = flags[1];         // ID_13-CanAlarmFlags.Bit01 - Flag de alarme do Gear Control;
      Ajuste.CanConfig.CanAlarmFlags.KnockMeter = flags[2];             // ID_13-CanAlarmFlags.Bit02 - Flag de alarme do nível de detonações;
      Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = flags[3];              // ID_13-CanAlarmFlags.Bit03 - Sinal do sensor Alcohol A/F;
      Ajuste.CanConfig.CanAlarmFlags.WBO2 = flags[4];                   // ID_13-CanAlarmFlags.Bit04 - Reservado para Wide Band O2;
    }

    /// <summary>
    /// Reads eight two-byte channel codes in order, Channel_1 at offset 0 through Channel_8 at
    /// offset 14 of the 16-byte slice; the local cursor starts at 0 because the caller has already
    /// cut this slice out of the block.
    /// </summary>
    private void CanEgt8_A_Channels_SetData(ByteArray buffer) {
      var bufferIdx = 0;

      // Each ToUShort call advances the local cursor, so the order of these eight lines is the
      // channel order in the buffer.
      Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1); // ID_13-CanSettings.CanEGT_A_Channels.Channel_1;
      Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2); // ID_13-CanSettings.CanEGT_A_Channels.Channel_2;
      Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3); // ID_13-CanSettings.CanEGT_A_Channels.Channel_3;
      Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4); // ID_13-CanSettings.CanEGT_A_Channels.Channel_4;
      Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5); // ID_13-CanSettings.CanEGT_A_Channels.Channel_5;
      Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6); // ID_13-CanSettings.CanEGT_A_Channels.Channel_6;
      Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7); // ID_13-CanSettings.CanEGT_A_Channels.Channel_7;
      Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8); // ID_13-CanSettings.CanEGT_A_Channels.Channel_8;

    }

    /// <summary>
    /// Same eight-channel, 16-byte layout as the EGT8 A decoder, writing into CanEgt_B_Channels.
    /// </summary>
    private void CanEgt8_B_Channels_SetData(ByteArray buffer) {
      var bufferIdx = 0;

      Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1); // ID_13-CanSettings.CAN_EGT_B_Channels.Channel_1;
      Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2); // ID_13-CanSettings.CAN_EGT_B_Channels.Channel_2;
      Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3); // ID_13-CanSettings.CAN_EGT_B_Channels.Channel_3;
      Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4); // ID_13-CanSettings.CAN_EGT_B_Channels.Channel_4;
      Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5); // ID_13-CanSettings.CAN_EGT_B_Channels.Channel_5;
      Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6); // ID_13-CanSettings.CAN_EGT_B_Channels.Channel_6;
      Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7); // ID_13-CanSettings.CAN_EGT_B_Channels.Channel_7;
      Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8); // ID_13-CanSettings.CAN_EGT_B_Channels.Channel_8;

    }

    /// <summary>
    /// Four-channel variant: four two-byte codes at offsets 0, 2, 4 and 6 of the 8-byte slice.
    /// </summary>
    private void CanEgt4_A_Channels_SetData(ByteArray buffer) {
      var bufferIdx = 0;

      Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1); // ID_13-CanSettings.CanEgt4_A_Channels.Channel_1;
      Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2); // ID_13-CanSettings.CanEgt4_A_Channels.Channel_2;
      Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3); // ID_13-CanSettings.CanEgt4_A_Channels.Channel_3;
      Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4); // ID_13-CanSettings.CanEgt4_A_Channels.Channel_4;

    }

    /// <summary>
    /// Same four-channel, 8-byte layout, writing into CanEgt4_B_Channels.
    /// </summary>
    private void CanEgt4_B_Channels_SetData(ByteArray buffer) {
      var bufferIdx = 0;

      Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1); // ID_13-CanSettings.CanEgt4_B_Channels.Channel_1;
      Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2); // ID_13-CanSettings.CanEgt4_B_Channels.Channel_2;
      Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3); // ID_13-CanSettings.CanEgt4_B_Channels.Channel_3;
      Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4); // ID_13-CanSettings.CanEgt4_B_Channels.Channel_4;

    }

    /// <summary>
    /// Same four-channel, 8-byte layout, writing into CanEgt4_C_Channels.
    /// </summary>
    private void CanEgt4_C_Channels_SetData(ByteArray buffer) {
      var bufferIdx = 0;

      Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1); // ID_13-CanSettings.CanEgt4_C_Channels.Channel_1;
      Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2); // ID_13-CanSettings.CanEgt4_C_Channels.Channel_2;
      Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3); // ID_13-CanSettings.CanEgt4_C_Channels.Channel_3;
      Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4); // ID_13-CanSettings.CanEgt4_C_Channels.Channel_4;

    }

    /// <summary>
    /// Same four-channel, 8-byte layout, writing into CanEgt4_D_Channels.
    /// </summary>
    private void CanEgt4_D_Channels_SetData(ByteArray buffer) {
      var bufferIdx = 0;

      Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1); // ID_13-CanSettings.CanEgt4_D_Channels.Channel_1;
      Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2); // ID_13-CanSettings.CanEgt4_D_Channels.Channel_2;
      Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3); // ID_13-CanSettings.CanEgt4_D_Channels.Channel_3;
      Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4); // ID_13-CanSettings.CanEgt4_D_Channels.Channel_4;

    }

    /// <summary>
    /// Eight two-byte codes over the 16-byte slice, with the same sequential cursor as the EGT8
    /// decoders.
    /// </summary>
    private void CanKeyPad_8_Channels_SetData(ByteArray buffer) {
      var bufferIdx = 0;

      Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1); // ID_13-CanSettings.CanKeyPad_8_Channels.Channel_1;
      Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2); // ID_13-CanSettings.CanKeyPad_8_Channels.Channel_2;
      Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3); // ID_13-CanSettings.CanKeyPad_8_Channels.Channel_3;
      Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4); // ID_13-CanSettings.CanKeyPad_8_Channels.Channel_4;
      Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5); // ID_13-CanSettings.CanKeyPad_8_Channels.Channel_5;
      Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6); // ID_13-CanSettings.CanKeyPad_8_Channels.Channel_6;
      Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7); // ID_13-CanSettings.CanKeyPad_8_Channels.Channel_7;
      Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8); // ID_13-CanSettings.CanKeyPad_8_Channels.Channel_8;
    }

    /// <summary>
    /// Same 16-byte, eight-channel layout as the 8-channel keypad, but this group sits later in the
    /// block, at offset 328, after the 5-channel keypad.
    /// </summary>
    private void CanKeyPad_8M_Channels_SetData(ByteArray buffer) {
      var bufferIdx = 0;

      Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1); // ID_13-CanSettings.CanKeyPad_8M_Channels.Channel_1;
      Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2); // ID_13-CanSettings.CanKeyPad_8M_Channels.Channel_2;
      Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3); // ID_13-CanSettings.CanKeyPad_8M_Channels.Channel_3;
      Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4); // ID_13-CanSettings.CanKeyPad_8M_Channels.Channel_4;
      Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5); // ID_13-CanSettings.CanKeyPad_8M_Channels.Channel_5;
      Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6); // ID_13-CanSettings.CanKeyPad_8M_Channels.Channel_6;
      Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7); // ID_13-CanSettings.CanKeyPad_8M_Channels.Channel_7;
      Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8); // ID_13-CanSettings.CanKeyPad_8M_Channels.Channel_8;
    }

    /// <summary>
    /// Five two-byte codes at offsets 0, 2, 4, 6 and 8, which is why CanSettingsSetData cuts a
    /// 10-byte slice for this group.
    /// </summary>
    private void CanKeyPad_5_Channels_SetData(ByteArray buffer) {
      var bufferIdx = 0;

      // Each channel is converted with its current value passed to TryParseEnum, the same pattern
      // as the other channel groups.
      Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1); // ID_13-CanSettings.CanKeyPad_5_Channels.Channel_1;
      Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2); // ID_13-CanSettings.CanKeyPad_5_Channels.Channel_2;
      Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3); // ID_13-CanSettings.CanKeyPad_5_Channels.Channel_3;
      Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4); // ID_13-CanSettings.CanKeyPad_5_Channels.Channel_4;
      Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5); // ID_13-CanSettings.CanKeyPad_5_Channels.Channel_5;
    }

    #endregion - CanSettings -
  }
}
