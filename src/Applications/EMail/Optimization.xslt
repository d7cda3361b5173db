<?xml version="1.0" encoding="utf-8"?>
<!-- 地址簿用的组织结构：每个元素只留地址簿读取的属性(ID、Name、CityCode)及其子元素 -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:template match="*">
    <xsl:copy>
      <xsl:copy-of select="@ID|@Name|@CityCode" />
      <xsl:apply-templates select="*" />
    </xsl:copy>
  </xsl:template>
</xsl:stylesheet>
